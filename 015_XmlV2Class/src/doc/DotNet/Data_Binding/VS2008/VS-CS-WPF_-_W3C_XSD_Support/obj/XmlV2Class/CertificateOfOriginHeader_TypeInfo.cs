using System;
using System.Xml;
using System.Collections.Generic;
using Altova.Xml;
using Altova.Xml.Meta;
using Altova.Xml.XPath;
using Altova.TypeInfo;
using System.Xml.XPath;
using Altova.Types;

namespace XmlV2Class.CertificateOfOriginHeader
{
public class CompanyKindType : TypeBase
{
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_CompanyKindType]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public CompanyKindType(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members

	// Element Accessor for Enumerations
	public EnumValues EnumerationValue
	{
		get
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
			return (EnumValues)GetEnumerationIndex(xi, XmlTreeOperations.CastToString(Node, xi), 0, 4);
		}

		set
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
			if ((int)value >= 0 && (int)value < 4)
				XmlTreeOperations.SetValue(Node, xi, xi.DataType.facets[(int)value].stringValue);
			else
				throw new IndexOutOfRangeException();
		}
	}

	// Element Accessor for Text Node
	public string Value
	{
		get
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, xi);
		}
		set
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CompanyKindType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, xi, value);
		}
	}


	/// <summary>
	/// Adds a 'type' attribute with the name of this element (merged schema incompatibility/feature).
	/// </summary>
	public void SetXsiType()
	{
		XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("CompanyKind", ""));

	}// end of method

	/// <summary>
	/// Returns an enumerator to enumerate all elements of this collection.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		/// <summary>
		/// Creates a new instance of an Enumerator for all elements of a CompanyKindType object.
		/// </summary>
		/// <param name="inner">An IEnumerator object that enumerates the XmlNodes in the XML document.</param>
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}

		/// <summary>
		/// The current element.
		/// </summary>
		public override object Current
		{
			get
			{
				// parent is document, return the element instance itself
				return new CompanyKindType((XmlNode)InnerCurrent);
			}
		}
	}

	/// <summary>
	/// Defines the possible enumeration literals.
	/// </summary>
	public enum EnumValues
	{
		ePRODUCER = 0,
		eSERVICES = 1,
		eTRADER = 2,
		eTRADER_PRODUCER = 3,
		Invalid = -1,
	}


}

public class DescriptionType : TypeBase
{
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_DescriptionType]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public DescriptionType(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members

	// Element Accessor for Text Node
	public string Value
	{
		get
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, xi);
		}
		set
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_DescriptionType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, xi, value);
		}
	}


	/// <summary>
	/// Returns an enumerator to enumerate all elements of this collection.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		/// <summary>
		/// Creates a new instance of an Enumerator for all elements of a DescriptionType object.
		/// </summary>
		/// <param name="inner">An IEnumerator object that enumerates the XmlNodes in the XML document.</param>
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}

		/// <summary>
		/// The current element.
		/// </summary>
		public override object Current
		{
			get
			{
				// parent is document, return the element instance itself
				return new DescriptionType((XmlNode)InnerCurrent);
			}
		}
	}
}

public class DescriptionType2 : TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_DescriptionType2]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public DescriptionType2(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members


}

public class AddressType3 : TypeBase
{
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_AddressType3]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public AddressType3(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members

	// Element Accessor for Text Node
	public string Value
	{
		get
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, xi);
		}
		set
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_AddressType3_altova_unnamed];
			XmlTreeOperations.SetValue(Node, xi, value);
		}
	}


	/// <summary>
	/// Returns an enumerator to enumerate all elements of this collection.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		/// <summary>
		/// Creates a new instance of an Enumerator for all elements of a AddressType3 object.
		/// </summary>
		/// <param name="inner">An IEnumerator object that enumerates the XmlNodes in the XML document.</param>
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}

		/// <summary>
		/// The current element.
		/// </summary>
		public override object Current
		{
			get
			{
				// parent is document, return the element instance itself
				return new AddressType3((XmlNode)InnerCurrent);
			}
		}
	}
}

public class AddressType4 : TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_AddressType4]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public AddressType4(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members


}

public class ISOCountryType3 : TypeBase
{
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ISOCountryType3]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public ISOCountryType3(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members

	// Element Accessor for Text Node
	public string Value
	{
		get
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, xi);
		}
		set
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ISOCountryType3_altova_unnamed];
			XmlTreeOperations.SetValue(Node, xi, value);
		}
	}


	/// <summary>
	/// Returns an enumerator to enumerate all elements of this collection.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		/// <summary>
		/// Creates a new instance of an Enumerator for all elements of a ISOCountryType3 object.
		/// </summary>
		/// <param name="inner">An IEnumerator object that enumerates the XmlNodes in the XML document.</param>
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}

		/// <summary>
		/// The current element.
		/// </summary>
		public override object Current
		{
			get
			{
				// parent is document, return the element instance itself
				return new ISOCountryType3((XmlNode)InnerCurrent);
			}
		}
	}
}

public class ISOCountryType4 : TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ISOCountryType4]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public ISOCountryType4(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members


}

public class ISOStateType3 : TypeBase
{
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ISOStateType3]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public ISOStateType3(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members

	// Element Accessor for Text Node
	public string Value
	{
		get
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, xi);
		}
		set
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ISOStateType3_altova_unnamed];
			XmlTreeOperations.SetValue(Node, xi, value);
		}
	}


	/// <summary>
	/// Returns an enumerator to enumerate all elements of this collection.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		/// <summary>
		/// Creates a new instance of an Enumerator for all elements of a ISOStateType3 object.
		/// </summary>
		/// <param name="inner">An IEnumerator object that enumerates the XmlNodes in the XML document.</param>
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}

		/// <summary>
		/// The current element.
		/// </summary>
		public override object Current
		{
			get
			{
				// parent is document, return the element instance itself
				return new ISOStateType3((XmlNode)InnerCurrent);
			}
		}
	}
}

public class ISOStateType4 : TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ISOStateType4]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public ISOStateType4(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members


}

public class ISOCityType3 : TypeBase
{
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ISOCityType3]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public ISOCityType3(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members

	// Element Accessor for Text Node
	public string Value
	{
		get
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, xi);
		}
		set
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ISOCityType3_altova_unnamed];
			XmlTreeOperations.SetValue(Node, xi, value);
		}
	}


	/// <summary>
	/// Returns an enumerator to enumerate all elements of this collection.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		/// <summary>
		/// Creates a new instance of an Enumerator for all elements of a ISOCityType3 object.
		/// </summary>
		/// <param name="inner">An IEnumerator object that enumerates the XmlNodes in the XML document.</param>
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}

		/// <summary>
		/// The current element.
		/// </summary>
		public override object Current
		{
			get
			{
				// parent is document, return the element instance itself
				return new ISOCityType3((XmlNode)InnerCurrent);
			}
		}
	}
}

public class ISOCityType4 : TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ISOCityType4]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public ISOCityType4(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members


}

public class ZIPCodeType3 : TypeBase
{
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ZIPCodeType3]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public ZIPCodeType3(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members

	// Element Accessor for Text Node
	public string Value
	{
		get
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, xi);
		}
		set
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ZIPCodeType3_altova_unnamed];
			XmlTreeOperations.SetValue(Node, xi, value);
		}
	}


	/// <summary>
	/// Returns an enumerator to enumerate all elements of this collection.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		/// <summary>
		/// Creates a new instance of an Enumerator for all elements of a ZIPCodeType3 object.
		/// </summary>
		/// <param name="inner">An IEnumerator object that enumerates the XmlNodes in the XML document.</param>
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}

		/// <summary>
		/// The current element.
		/// </summary>
		public override object Current
		{
			get
			{
				// parent is document, return the element instance itself
				return new ZIPCodeType3((XmlNode)InnerCurrent);
			}
		}
	}
}

public class ZIPCodeType4 : TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ZIPCodeType4]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public ZIPCodeType4(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members


}

public class LocationTypeType : TypeBase
{
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_LocationTypeType]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public LocationTypeType(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members

	// Element Accessor for Enumerations
	public EnumValues EnumerationValue
	{
		get
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
			return (EnumValues)GetEnumerationIndex(xi, XmlTreeOperations.CastToString(Node, xi), 1, 9);
		}

		set
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
			if ((int)value >= 0 && (int)value < 9)
				XmlTreeOperations.SetValue(Node, xi, xi.DataType.facets[(int)value + 1].stringValue);
			else
				throw new IndexOutOfRangeException();
		}
	}

	// Element Accessor for Text Node
	public string Value
	{
		get
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, xi);
		}
		set
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, xi, value);
		}
	}


	/// <summary>
	/// Adds a 'type' attribute with the name of this element (merged schema incompatibility/feature).
	/// </summary>
	public void SetXsiType()
	{
		XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LocationType", ""));

	}// end of method

	/// <summary>
	/// Returns an enumerator to enumerate all elements of this collection.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		/// <summary>
		/// Creates a new instance of an Enumerator for all elements of a LocationTypeType object.
		/// </summary>
		/// <param name="inner">An IEnumerator object that enumerates the XmlNodes in the XML document.</param>
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}

		/// <summary>
		/// The current element.
		/// </summary>
		public override object Current
		{
			get
			{
				// parent is document, return the element instance itself
				return new LocationTypeType((XmlNode)InnerCurrent);
			}
		}
	}

	/// <summary>
	/// Defines the possible enumeration literals.
	/// </summary>
	public enum EnumValues
	{
		eFOR = 0,
		eCOM = 1,
		eWDC = 2,
		eCBW = 3,
		eMIX = 4,
		eTCL = 5,
		eCLI = 6,
		eSUP = 7,
		eCUS = 8,
		Invalid = -1,
	}


}

public class DefaultType : TypeBase
{
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_DefaultType]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public DefaultType(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members

	// Element Accessor for Text Node
	public bool Value
	{
		get
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
			return XmlTreeOperations.CastToBool(Node, xi);
		}
		set
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_DefaultType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, xi, value);
		}
	}

	/// <summary>
	/// Returns an enumerator to enumerate all elements of this collection.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		/// <summary>
		/// Creates a new instance of an Enumerator for all elements of a DefaultType object.
		/// </summary>
		/// <param name="inner">An IEnumerator object that enumerates the XmlNodes in the XML document.</param>
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}

		/// <summary>
		/// The current element.
		/// </summary>
		public override object Current
		{
			get
			{
				// parent is document, return the element instance itself
				return new DefaultType((XmlNode)InnerCurrent);
			}
		}
	}
}

public class DefaultType2 : TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_DefaultType2]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public DefaultType2(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members


}

public class LogTextType : TypeBase
{
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_LogTextType]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public LogTextType(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members

	// Element Accessor for Text Node
	public string Value
	{
		get
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, xi);
		}
		set
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_LogTextType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, xi, value);
		}
	}


	/// <summary>
	/// Returns an enumerator to enumerate all elements of this collection.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		/// <summary>
		/// Creates a new instance of an Enumerator for all elements of a LogTextType object.
		/// </summary>
		/// <param name="inner">An IEnumerator object that enumerates the XmlNodes in the XML document.</param>
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}

		/// <summary>
		/// The current element.
		/// </summary>
		public override object Current
		{
			get
			{
				// parent is document, return the element instance itself
				return new LogTextType((XmlNode)InnerCurrent);
			}
		}
	}
}

public class LogTextType2 : TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_LogTextType2]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public LogTextType2(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members


}

public class CompanyPartNumberType : TypeBase
{
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_CompanyPartNumberType]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public CompanyPartNumberType(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members

	// Element Accessor for Text Node
	public string Value
	{
		get
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, xi);
		}
		set
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_CompanyPartNumberType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, xi, value);
		}
	}


	/// <summary>
	/// Returns an enumerator to enumerate all elements of this collection.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		/// <summary>
		/// Creates a new instance of an Enumerator for all elements of a CompanyPartNumberType object.
		/// </summary>
		/// <param name="inner">An IEnumerator object that enumerates the XmlNodes in the XML document.</param>
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}

		/// <summary>
		/// The current element.
		/// </summary>
		public override object Current
		{
			get
			{
				// parent is document, return the element instance itself
				return new CompanyPartNumberType((XmlNode)InnerCurrent);
			}
		}
	}
}

public class CompanyPartNumberType2 : TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_CompanyPartNumberType2]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public CompanyPartNumberType2(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members


}

public class ItemTypeType : TypeBase
{
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ItemTypeType]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public ItemTypeType(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members

	// Element Accessor for Enumerations
	public EnumValues EnumerationValue
	{
		get
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
			return (EnumValues)GetEnumerationIndex(xi, XmlTreeOperations.CastToString(Node, xi), 0, 2);
		}

		set
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
			if ((int)value >= 0 && (int)value < 2)
				XmlTreeOperations.SetValue(Node, xi, xi.DataType.facets[(int)value].stringValue);
			else
				throw new IndexOutOfRangeException();
		}
	}

	// Element Accessor for Text Node
	public string Value
	{
		get
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, xi);
		}
		set
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ItemTypeType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, xi, value);
		}
	}


	/// <summary>
	/// Adds a 'type' attribute with the name of this element (merged schema incompatibility/feature).
	/// </summary>
	public void SetXsiType()
	{
		XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("ItemType", ""));

	}// end of method

	/// <summary>
	/// Returns an enumerator to enumerate all elements of this collection.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		/// <summary>
		/// Creates a new instance of an Enumerator for all elements of a ItemTypeType object.
		/// </summary>
		/// <param name="inner">An IEnumerator object that enumerates the XmlNodes in the XML document.</param>
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}

		/// <summary>
		/// The current element.
		/// </summary>
		public override object Current
		{
			get
			{
				// parent is document, return the element instance itself
				return new ItemTypeType((XmlNode)InnerCurrent);
			}
		}
	}

	/// <summary>
	/// Defines the possible enumeration literals.
	/// </summary>
	public enum EnumValues
	{
		eP = 0,
		eM = 1,
		Invalid = -1,
	}


}

public class ISOCountryType5 : TypeBase
{
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ISOCountryType5]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public ISOCountryType5(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members

	// Element Accessor for Text Node
	public string Value
	{
		get
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, xi);
		}
		set
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_ISOCountryType5_altova_unnamed];
			XmlTreeOperations.SetValue(Node, xi, value);
		}
	}


	/// <summary>
	/// Returns an enumerator to enumerate all elements of this collection.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		/// <summary>
		/// Creates a new instance of an Enumerator for all elements of a ISOCountryType5 object.
		/// </summary>
		/// <param name="inner">An IEnumerator object that enumerates the XmlNodes in the XML document.</param>
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}

		/// <summary>
		/// The current element.
		/// </summary>
		public override object Current
		{
			get
			{
				// parent is document, return the element instance itself
				return new ISOCountryType5((XmlNode)InnerCurrent);
			}
		}
	}
}

public class ISOCountryType6 : TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_ISOCountryType6]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public ISOCountryType6(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members


}

public class HTSPlantType : TypeBase
{
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get { return new Altova.Xml.Meta.ComplexType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_HTSPlantType]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public HTSPlantType(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members

	// Element Accessor for Text Node
	public string Value
	{
		get
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, xi);
		}
		set
		{
			MemberInfo xi = CertificateOfOriginHeader_TypeInfo.binder.Members[CertificateOfOriginHeader_TypeInfo._altova_mi_altova_HTSPlantType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, xi, value);
		}
	}


	/// <summary>
	/// Returns an enumerator to enumerate all elements of this collection.
	/// </summary>
	internal class Enumerator : EnumeratorBase
	{
		/// <summary>
		/// Creates a new instance of an Enumerator for all elements of a HTSPlantType object.
		/// </summary>
		/// <param name="inner">An IEnumerator object that enumerates the XmlNodes in the XML document.</param>
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}

		/// <summary>
		/// The current element.
		/// </summary>
		public override object Current
		{
			get
			{
				// parent is document, return the element instance itself
				return new HTSPlantType((XmlNode)InnerCurrent);
			}
		}
	}
}

public class HTSPlantType2 : TypeBase
{
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get { return new Altova.Xml.Meta.SimpleType(CertificateOfOriginHeader_TypeInfo.binder.Types[CertificateOfOriginHeader_TypeInfo._altova_ti_altova_HTSPlantType2]); }
	}

	#region Constructors and Destructors
	/// <summary>
	/// Creates an instance based on an existing XmlNode (from an XML Document).
	/// </summary>
	/// <param name="init">XmlNode to instantiate object with.</param>
	public HTSPlantType2(XmlNode init) : base(init)
	{
		 instantiateMembers();
	}
	#endregion //Constructors and Destructors

	#region Members
	private void instantiateMembers()
	{
	}

	#endregion //Members


}

}
