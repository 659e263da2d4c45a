using System;
using Altova.TypeInfo;
using System.Collections;
using System.Xml.Schema;
using System.Xml;

namespace XmlV2Class.PartUnitMeasureConversion
{
	public class LineNumberType : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_LineNumberType]); }
		}
		// constructor from XmlNode
		public LineNumberType(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}

		/// The (xml) value of the complex type
		/// Mapped to member 'altova:unnamed'
		public string Value
		{
			get
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set 
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_LineNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{	public Enumerator(IEnumerator inner) : base(inner)
			{}
			// returns the next child object
			public override object Current
			{	get
				{	// the current node is always an eform_child node
					return new LineNumberType((XmlNode)InnerCurrent);
				}
			}
		}
	}

	public class LineNumberType2 : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_LineNumberType2]); }
		}
		// constructor from XmlNode
		public LineNumberType2(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}
	}

	public class SOLMERENCodeType : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_SOLMERENCodeType]); }
		}
		// constructor from XmlNode
		public SOLMERENCodeType(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}

		/// The (xml) value of the complex type
		/// Mapped to member 'altova:unnamed'
		public string Value
		{
			get
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set 
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_SOLMERENCodeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{	public Enumerator(IEnumerator inner) : base(inner)
			{}
			// returns the next child object
			public override object Current
			{	get
				{	// the current node is always an eform_child node
					return new SOLMERENCodeType((XmlNode)InnerCurrent);
				}
			}
		}
	}

	public class SOLMERENCodeType2 : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_SOLMERENCodeType2]); }
		}
		// constructor from XmlNode
		public SOLMERENCodeType2(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}
	}

	public class RevType : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_RevType]); }
		}
		// constructor from XmlNode
		public RevType(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}

		/// The (xml) value of the complex type
		/// Mapped to member 'altova:unnamed'
		public string Value
		{
			get
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set 
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_RevType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{	public Enumerator(IEnumerator inner) : base(inner)
			{}
			// returns the next child object
			public override object Current
			{	get
				{	// the current node is always an eform_child node
					return new RevType((XmlNode)InnerCurrent);
				}
			}
		}
	}

	public class RevType2 : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_RevType2]); }
		}
		// constructor from XmlNode
		public RevType2(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}
	}

	public class StatusType : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_StatusType]); }
		}
		// constructor from XmlNode
		public StatusType(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}

		/// The (xml) value of the complex type
		/// Mapped to member 'altova:unnamed'
		public string Value
		{
			get
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set 
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_StatusType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{	public Enumerator(IEnumerator inner) : base(inner)
			{}
			// returns the next child object
			public override object Current
			{	get
				{	// the current node is always an eform_child node
					return new StatusType((XmlNode)InnerCurrent);
				}
			}
		}
	}

	public class StatusType2 : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_StatusType2]); }
		}
		// constructor from XmlNode
		public StatusType2(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}
	}

	public class ExtraSupplierDataType : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_ExtraSupplierDataType]); }
		}
		// constructor from XmlNode
		public ExtraSupplierDataType(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}

		/// The (xml) value of the complex type
		/// Mapped to member 'altova:unnamed'
		public string Value
		{
			get
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set 
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_ExtraSupplierDataType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{	public Enumerator(IEnumerator inner) : base(inner)
			{}
			// returns the next child object
			public override object Current
			{	get
				{	// the current node is always an eform_child node
					return new ExtraSupplierDataType((XmlNode)InnerCurrent);
				}
			}
		}
	}

	public class ExtraSupplierDataType2 : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_ExtraSupplierDataType2]); }
		}
		// constructor from XmlNode
		public ExtraSupplierDataType2(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}
	}

	public class CompanyNumberType3 : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_CompanyNumberType3]); }
		}
		// constructor from XmlNode
		public CompanyNumberType3(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}
	}

	public class CompanyPartNumberType3 : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_CompanyPartNumberType3]); }
		}
		// constructor from XmlNode
		public CompanyPartNumberType3(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}

		/// The (xml) value of the complex type
		/// Mapped to member 'altova:unnamed'
		public string Value
		{
			get
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set 
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_CompanyPartNumberType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{	public Enumerator(IEnumerator inner) : base(inner)
			{}
			// returns the next child object
			public override object Current
			{	get
				{	// the current node is always an eform_child node
					return new CompanyPartNumberType3((XmlNode)InnerCurrent);
				}
			}
		}
	}

	public class CompanyPartNumberType4 : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_CompanyPartNumberType4]); }
		}
		// constructor from XmlNode
		public CompanyPartNumberType4(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}
	}

	public class SupplierNumberType3 : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_SupplierNumberType3]); }
		}
		// constructor from XmlNode
		public SupplierNumberType3(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}

		/// The (xml) value of the complex type
		/// Mapped to member 'altova:unnamed'
		public string Value
		{
			get
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_SupplierNumberType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set 
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_SupplierNumberType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{	public Enumerator(IEnumerator inner) : base(inner)
			{}
			// returns the next child object
			public override object Current
			{	get
				{	// the current node is always an eform_child node
					return new SupplierNumberType3((XmlNode)InnerCurrent);
				}
			}
		}
	}

	public class SupplierNumberType4 : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_SupplierNumberType4]); }
		}
		// constructor from XmlNode
		public SupplierNumberType4(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}
	}

	public class CompanyPartNumberType5 : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_CompanyPartNumberType5]); }
		}
		// constructor from XmlNode
		public CompanyPartNumberType5(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}

		/// The (xml) value of the complex type
		/// Mapped to member 'altova:unnamed'
		public string Value
		{
			get
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_CompanyPartNumberType5_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set 
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_CompanyPartNumberType5_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{	public Enumerator(IEnumerator inner) : base(inner)
			{}
			// returns the next child object
			public override object Current
			{	get
				{	// the current node is always an eform_child node
					return new CompanyPartNumberType5((XmlNode)InnerCurrent);
				}
			}
		}
	}

	public class CompanyPartNumberType6 : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_CompanyPartNumberType6]); }
		}
		// constructor from XmlNode
		public CompanyPartNumberType6(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}
	}

	public class ItemTypeType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eP = 0,
			eM = 1,
			Invalid = -1
		}
		// static MetaInformation accessor
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_ItemTypeType]); }
		}
		// constructor from XmlNode
		public ItemTypeType(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}

		/// The (xml) value of the complex type as an enumeration value
		/// Facet 'enumeration' mapped to enumeration values
		/// Uses member 'altova:unnamed'
		public EnumValues EnumerationValue
		{
			get
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				return (EnumValues)GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 0, 2);
			}
			set
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				if (value >= 0 && value < (EnumValues)2) Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int)value].stringValue);
				else throw new System.IndexOutOfRangeException();
			}
		}

		/// The (xml) value of the complex type
		/// Mapped to member 'altova:unnamed'
		public string Value
		{
			get
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set 
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		/// Sets the 'xsi:type' attribute to the proper value for this class (ItemTypeType).
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("ItemType", ""));
		}
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{	public Enumerator(IEnumerator inner) : base(inner)
			{}
			// returns the next child object
			public override object Current
			{	get
				{	// the current node is always an eform_child node
					return new ItemTypeType((XmlNode)InnerCurrent);
				}
			}
		}
	}

	public class ISOCountryType5 : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_ISOCountryType5]); }
		}
		// constructor from XmlNode
		public ISOCountryType5(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}

		/// The (xml) value of the complex type
		/// Mapped to member 'altova:unnamed'
		public string Value
		{
			get
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set 
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{	public Enumerator(IEnumerator inner) : base(inner)
			{}
			// returns the next child object
			public override object Current
			{	get
				{	// the current node is always an eform_child node
					return new ISOCountryType5((XmlNode)InnerCurrent);
				}
			}
		}
	}

	public class ISOCountryType6 : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_ISOCountryType6]); }
		}
		// constructor from XmlNode
		public ISOCountryType6(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}
	}

	public class HTSPlantType : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_HTSPlantType]); }
		}
		// constructor from XmlNode
		public HTSPlantType(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}

		/// The (xml) value of the complex type
		/// Mapped to member 'altova:unnamed'
		public string Value
		{
			get
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set 
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{	public Enumerator(IEnumerator inner) : base(inner)
			{}
			// returns the next child object
			public override object Current
			{	get
				{	// the current node is always an eform_child node
					return new HTSPlantType((XmlNode)InnerCurrent);
				}
			}
		}
	}

	public class HTSPlantType2 : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_HTSPlantType2]); }
		}
		// constructor from XmlNode
		public HTSPlantType2(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}
	}

	public class TypeOfMaterialType : Altova.Xml.TypeBase
	{
		public enum EnumValues
		{
			eFERT = 0,
			eHALB = 1,
			eZERS = 2,
			eZFHM = 3,
			eZHIB = 4,
			eZROH = 5,
			Invalid = -1
		}
		// static MetaInformation accessor
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_TypeOfMaterialType]); }
		}
		// constructor from XmlNode
		public TypeOfMaterialType(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}

		/// The (xml) value of the complex type as an enumeration value
		/// Facet 'enumeration' mapped to enumeration values
		/// Uses member 'altova:unnamed'
		public EnumValues EnumerationValue
		{
			get
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				return (EnumValues)GetEnumerationIndex(member, Altova.Xml.XmlTreeOperations.CastToString(Node, member), 0, 6);
			}
			set
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				if (value >= 0 && value < (EnumValues)6) Altova.Xml.XmlTreeOperations.SetValue(Node, member, member.DataType.facets[(int)value].stringValue);
				else throw new System.IndexOutOfRangeException();
			}
		}

		/// The (xml) value of the complex type
		/// Mapped to member 'altova:unnamed'
		public string Value
		{
			get
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set 
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}
		/// Sets the 'xsi:type' attribute to the proper value for this class (TypeOfMaterialType).
		public void SetXsiType()
		{
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TypeOfMaterial", ""));
		}
		internal class Enumerator : Altova.Xml.EnumeratorBase
		{	public Enumerator(IEnumerator inner) : base(inner)
			{}
			// returns the next child object
			public override object Current
			{	get
				{	// the current node is always an eform_child node
					return new TypeOfMaterialType((XmlNode)InnerCurrent);
				}
			}
		}
	}

	public class SerialNumberType : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_SerialNumberType]); }
		}
		// constructor from XmlNode
		public SerialNumberType(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}

		/// The (xml) value of the complex type
		/// Mapped to member 'altova:unnamed'
		public string Value
		{
			get
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, member);
			}
			set 
			{
				MemberInfo member = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_SerialNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, member, value);
			}
		}

		internal class Enumerator : Altova.Xml.EnumeratorBase
		{	public Enumerator(IEnumerator inner) : base(inner)
			{}
			// returns the next child object
			public override object Current
			{	get
				{	// the current node is always an eform_child node
					return new SerialNumberType((XmlNode)InnerCurrent);
				}
			}
		}
	}

	public class SerialNumberType2 : Altova.Xml.TypeBase
	{
		// static MetaInformation accessor
		static public Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_SerialNumberType2]); }
		}
		// constructor from XmlNode
		public SerialNumberType2(System.Xml.XmlNode init) : base(init)
		{
			// instantiate members
			instantiateMembers();
		}

		// instantiates all children members as objects
		private void instantiateMembers()
		{
		}
	}

}
