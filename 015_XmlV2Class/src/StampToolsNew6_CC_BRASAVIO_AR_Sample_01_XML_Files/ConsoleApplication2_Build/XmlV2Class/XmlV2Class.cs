using System;
using System.Collections;
using System.Reflection;
// @@@ start imports & usings
using System.Xml;
using Altova.Xml;
// @@@ end imports & usings
namespace XmlV2Class
{
namespace Sales_Invoice_Material_Item
{
/// <summary>
/// &lt;p&gt;XML Schema complexType generated from element declaration &quot;CompanyNumber&quot; in line 3301 of &quot;Sales_Inv_Material_Item.xsd&quot;&lt;/p&gt;
/// </summary>
public class CompanyNumberType7 : Altova.Xml.TypeBase  

{
	

	/// <summary>
	/// &lt;summary&gt;Return the type information for this class&lt;/summary&gt;
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CompanyNumberType7]);
		}
	}// StaticInfo
	
	public CompanyNumberType7(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	// Altova.Xml.Node interface (for performance reasons)
	private void instantiateMembers()
	{
		// @@@ start class member initializations
		// @@@ end class member initializations
	}
	

    /// <summary>
    /// &lt;p&gt;Sets or retrieves the value of the unnamed (inlined) simpleType as a &lt;code&gt;String&lt;/code&gt;.&lt;/p&gt;
    /// &lt;div&gt;Schema definition of the unnamed simpleType:
    /// &lt;table class=&quot;message&quot; border=&quot;1&quot;&gt;
    /// &lt;tr&gt;&lt;td&gt;&lt;p&gt;&lt;b&gt;Definition: &lt;/b&gt;&lt;/p&gt;&lt;/td&gt;&lt;/tr&gt;
    /// &lt;tr&gt;&lt;td&gt;&lt;div&gt;&lt;p&gt;A series of digits, in total forming a numeric, not necessarily being unique for a given business, e.g. DUNS number.&lt;/p&gt;&lt;/div&gt;&lt;/td&gt;&lt;/tr&gt;
    /// &lt;tr&gt;&lt;td&gt;&lt;p&gt;&lt;b&gt;Base Type: &lt;/b&gt;normalizedString&lt;/p&gt;&lt;/td&gt;&lt;/tr&gt;
    /// &lt;/table&gt;
    /// &lt;/div&gt;
    /// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyNumberType7_altova_unnamed];
			return XmlTreeOperations.CastToString(this.Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CompanyNumberType7_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}



	// Class implementation

	/// <exclude/>
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base(inner) {}
		
		public override Object Current
		{
			get
			{
				return new CompanyNumberType7((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}
}; // CompanyNumberType7


/// <summary>
/// &lt;p&gt;XML Schema complexType generated from simpleType definition in line 2635 of &quot;Sales_Inv_Material_Item.xsd&quot;&lt;/p&gt;
/// </summary>
public class CompanyNumberType8 : Altova.Xml.TypeBase  

{
	

	/// <summary>
	/// &lt;summary&gt;Return the type information for this class&lt;/summary&gt;
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CompanyNumberType8]);
		}
	}// StaticInfo
	
	public CompanyNumberType8(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	// Altova.Xml.Node interface (for performance reasons)
	private void instantiateMembers()
	{
		// @@@ start class member initializations
		// @@@ end class member initializations
	}
	

}; // CompanyNumberType8


/// <summary>
/// &lt;p&gt;XML Schema complexType generated from element declaration &quot;OrderNumber&quot; in line 3363 of &quot;Sales_Inv_Material_Item.xsd&quot;&lt;/p&gt;
/// </summary>
public class OrderNumberType3 : Altova.Xml.TypeBase  

{
	

	/// <summary>
	/// &lt;summary&gt;Return the type information for this class&lt;/summary&gt;
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_OrderNumberType3]);
		}
	}// StaticInfo
	
	public OrderNumberType3(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	// Altova.Xml.Node interface (for performance reasons)
	private void instantiateMembers()
	{
		// @@@ start class member initializations
		// @@@ end class member initializations
	}
	

    /// <summary>
    /// &lt;p&gt;Sets or retrieves the value of the unnamed (inlined) simpleType as a &lt;code&gt;String&lt;/code&gt;.&lt;/p&gt;
    /// &lt;div&gt;Schema definition of the unnamed simpleType:
    /// &lt;table class=&quot;message&quot; border=&quot;1&quot;&gt;
    /// &lt;tr&gt;&lt;td&gt;&lt;p&gt;&lt;b&gt;Definition: &lt;/b&gt;&lt;/p&gt;&lt;/td&gt;&lt;/tr&gt;
    /// &lt;tr&gt;&lt;td&gt;&lt;div&gt;&lt;p&gt;A series of digits, in total forming a numeric, uniquely associated with a document provided by a business.&lt;/p&gt;&lt;/div&gt;&lt;/td&gt;&lt;/tr&gt;
    /// &lt;tr&gt;&lt;td&gt;&lt;p&gt;&lt;b&gt;Base Type: &lt;/b&gt;normalizedString&lt;/p&gt;&lt;/td&gt;&lt;/tr&gt;
    /// &lt;/table&gt;
    /// &lt;/div&gt;
    /// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_OrderNumberType3_altova_unnamed];
			return XmlTreeOperations.CastToString(this.Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_OrderNumberType3_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}



	// Class implementation

	/// <exclude/>
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base(inner) {}
		
		public override Object Current
		{
			get
			{
				return new OrderNumberType3((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}
}; // OrderNumberType3


/// <summary>
/// &lt;p&gt;XML Schema complexType generated from simpleType definition in line 2676 of &quot;Sales_Inv_Material_Item.xsd&quot;&lt;/p&gt;
/// </summary>
public class OrderNumberType4 : Altova.Xml.TypeBase  

{
	

	/// <summary>
	/// &lt;summary&gt;Return the type information for this class&lt;/summary&gt;
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_OrderNumberType4]);
		}
	}// StaticInfo
	
	public OrderNumberType4(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	// Altova.Xml.Node interface (for performance reasons)
	private void instantiateMembers()
	{
		// @@@ start class member initializations
		// @@@ end class member initializations
	}
	

}; // OrderNumberType4


/// <summary>
/// &lt;p&gt;XML Schema complexType generated from element declaration &quot;UnitPrice&quot; in line 5106 of &quot;Sales_Inv_Material_Item.xsd&quot;&lt;/p&gt;
/// </summary>
public class UnitPriceType7 : Altova.Xml.TypeBase  

{
	

	/// <summary>
	/// &lt;summary&gt;Return the type information for this class&lt;/summary&gt;
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_UnitPriceType7]);
		}
	}// StaticInfo
	
	public UnitPriceType7(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	// Altova.Xml.Node interface (for performance reasons)
	private void instantiateMembers()
	{
		// @@@ start class member initializations
		// @@@ end class member initializations
	}
	

    /// <summary>
    /// &lt;p&gt;Sets or retrieves the value of the unnamed (inlined) simpleType as a &lt;code&gt;double&lt;/code&gt;.&lt;/p&gt;
    /// &lt;div&gt;Schema definition of the unnamed simpleType:
    /// &lt;table class=&quot;message&quot; border=&quot;1&quot;&gt;
    /// &lt;tr&gt;&lt;td&gt;&lt;p&gt;&lt;b&gt;Base Type: &lt;/b&gt;double&lt;/p&gt;&lt;/td&gt;&lt;/tr&gt;
    /// &lt;/table&gt;
    /// &lt;/div&gt;
    /// </summary>
	public decimal Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_UnitPriceType7_altova_unnamed];
			return XmlTreeOperations.CastToDecimal(this.Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_UnitPriceType7_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}



	// Class implementation

	/// <exclude/>
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base(inner) {}
		
		public override Object Current
		{
			get
			{
				return new UnitPriceType7((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}
}; // UnitPriceType7


/// <summary>
/// &lt;p&gt;XML Schema complexType generated from simpleType definition in line 4022 of &quot;Sales_Inv_Material_Item.xsd&quot;&lt;/p&gt;
/// </summary>
public class UnitPriceType8 : Altova.Xml.TypeBase  

{
	

	/// <summary>
	/// &lt;summary&gt;Return the type information for this class&lt;/summary&gt;
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_UnitPriceType8]);
		}
	}// StaticInfo
	
	public UnitPriceType8(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	// Altova.Xml.Node interface (for performance reasons)
	private void instantiateMembers()
	{
		// @@@ start class member initializations
		// @@@ end class member initializations
	}
	

}; // UnitPriceType8


/// <summary>
/// &lt;p&gt;XML Schema complexType generated from element declaration &quot;PUMQuantity&quot; in line 4834 of &quot;Sales_Inv_Material_Item.xsd&quot;&lt;/p&gt;
/// </summary>
public class PUMQuantityType3 : Altova.Xml.TypeBase  

{
	

	/// <summary>
	/// &lt;summary&gt;Return the type information for this class&lt;/summary&gt;
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_PUMQuantityType3]);
		}
	}// StaticInfo
	
	public PUMQuantityType3(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	// Altova.Xml.Node interface (for performance reasons)
	private void instantiateMembers()
	{
		// @@@ start class member initializations
		// @@@ end class member initializations
	}
	

    /// <summary>
    /// &lt;p&gt;Sets or retrieves the value of the unnamed (inlined) simpleType as a &lt;code&gt;double&lt;/code&gt;.&lt;/p&gt;
    /// &lt;div&gt;Schema definition of the unnamed simpleType:
    /// &lt;table class=&quot;message&quot; border=&quot;1&quot;&gt;
    /// &lt;tr&gt;&lt;td&gt;&lt;p&gt;&lt;b&gt;Base Type: &lt;/b&gt;double&lt;/p&gt;&lt;/td&gt;&lt;/tr&gt;
    /// &lt;/table&gt;
    /// &lt;/div&gt;
    /// </summary>
	public decimal Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PUMQuantityType3_altova_unnamed];
			return XmlTreeOperations.CastToDecimal(this.Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_PUMQuantityType3_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}



	// Class implementation

	/// <exclude/>
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base(inner) {}
		
		public override Object Current
		{
			get
			{
				return new PUMQuantityType3((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}
}; // PUMQuantityType3


/// <summary>
/// &lt;p&gt;XML Schema complexType generated from simpleType definition in line 5881 of &quot;Sales_Inv_Material_Item.xsd&quot;&lt;/p&gt;
/// </summary>
public class PUMQuantityType4 : Altova.Xml.TypeBase  

{
	

	/// <summary>
	/// &lt;summary&gt;Return the type information for this class&lt;/summary&gt;
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_PUMQuantityType4]);
		}
	}// StaticInfo
	
	public PUMQuantityType4(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	// Altova.Xml.Node interface (for performance reasons)
	private void instantiateMembers()
	{
		// @@@ start class member initializations
		// @@@ end class member initializations
	}
	

}; // PUMQuantityType4


/// <summary>
/// &lt;p&gt;XML Schema complexType generated from element declaration &quot;CUMQuantity&quot; in line 5046 of &quot;Sales_Inv_Material_Item.xsd&quot;&lt;/p&gt;
/// </summary>
public class CUMQuantityType3 : Altova.Xml.TypeBase  

{
	

	/// <summary>
	/// &lt;summary&gt;Return the type information for this class&lt;/summary&gt;
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CUMQuantityType3]);
		}
	}// StaticInfo
	
	public CUMQuantityType3(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	// Altova.Xml.Node interface (for performance reasons)
	private void instantiateMembers()
	{
		// @@@ start class member initializations
		// @@@ end class member initializations
	}
	

    /// <summary>
    /// &lt;p&gt;Sets or retrieves the value of the unnamed (inlined) simpleType as a &lt;code&gt;double&lt;/code&gt;.&lt;/p&gt;
    /// &lt;div&gt;Schema definition of the unnamed simpleType:
    /// &lt;table class=&quot;message&quot; border=&quot;1&quot;&gt;
    /// &lt;tr&gt;&lt;td&gt;&lt;p&gt;&lt;b&gt;Base Type: &lt;/b&gt;double&lt;/p&gt;&lt;/td&gt;&lt;/tr&gt;
    /// &lt;/table&gt;
    /// &lt;/div&gt;
    /// </summary>
	public decimal Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CUMQuantityType3_altova_unnamed];
			return XmlTreeOperations.CastToDecimal(this.Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CUMQuantityType3_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}



	// Class implementation

	/// <exclude/>
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base(inner) {}
		
		public override Object Current
		{
			get
			{
				return new CUMQuantityType3((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}
}; // CUMQuantityType3


/// <summary>
/// &lt;p&gt;XML Schema complexType generated from simpleType definition in line 6064 of &quot;Sales_Inv_Material_Item.xsd&quot;&lt;/p&gt;
/// </summary>
public class CUMQuantityType4 : Altova.Xml.TypeBase  

{
	

	/// <summary>
	/// &lt;summary&gt;Return the type information for this class&lt;/summary&gt;
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CUMQuantityType4]);
		}
	}// StaticInfo
	
	public CUMQuantityType4(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	// Altova.Xml.Node interface (for performance reasons)
	private void instantiateMembers()
	{
		// @@@ start class member initializations
		// @@@ end class member initializations
	}
	

}; // CUMQuantityType4


/// <summary>
/// &lt;p&gt;XML Schema complexType generated from element declaration &quot;Comments&quot; in line 7190 of &quot;Sales_Inv_Material_Item.xsd&quot;&lt;/p&gt;
/// </summary>
public class CommentsType7 : Altova.Xml.TypeBase  

{
	

	/// <summary>
	/// &lt;summary&gt;Return the type information for this class&lt;/summary&gt;
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CommentsType7]);
		}
	}// StaticInfo
	
	public CommentsType7(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	// Altova.Xml.Node interface (for performance reasons)
	private void instantiateMembers()
	{
		// @@@ start class member initializations
		// @@@ end class member initializations
	}
	

    /// <summary>
    /// &lt;p&gt;Sets or retrieves the value of the unnamed (inlined) simpleType as a &lt;code&gt;String&lt;/code&gt;.&lt;/p&gt;
    /// &lt;div&gt;Schema definition of the unnamed simpleType:
    /// &lt;table class=&quot;message&quot; border=&quot;1&quot;&gt;
    /// &lt;tr&gt;&lt;td&gt;&lt;p&gt;&lt;b&gt;Base Type: &lt;/b&gt;normalizedString&lt;/p&gt;&lt;/td&gt;&lt;/tr&gt;
    /// &lt;/table&gt;
    /// &lt;/div&gt;
    /// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CommentsType7_altova_unnamed];
			return XmlTreeOperations.CastToString(this.Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_CommentsType7_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}



	// Class implementation

	/// <exclude/>
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base(inner) {}
		
		public override Object Current
		{
			get
			{
				return new CommentsType7((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}
}; // CommentsType7


/// <summary>
/// &lt;p&gt;XML Schema complexType generated from simpleType definition in line 7276 of &quot;Sales_Inv_Material_Item.xsd&quot;&lt;/p&gt;
/// </summary>
public class CommentsType8 : Altova.Xml.TypeBase  

{
	

	/// <summary>
	/// &lt;summary&gt;Return the type information for this class&lt;/summary&gt;
	/// </summary>
	public static new Altova.Xml.Meta.SimpleType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.SimpleType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_CommentsType8]);
		}
	}// StaticInfo
	
	public CommentsType8(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	// Altova.Xml.Node interface (for performance reasons)
	private void instantiateMembers()
	{
		// @@@ start class member initializations
		// @@@ end class member initializations
	}
	

}; // CommentsType8


/// <summary>
/// &lt;p&gt;XML Schema complexType generated from element declaration &quot;ServiceType_2&quot; in line 7463 of &quot;Sales_Inv_Material_Item.xsd&quot;&lt;/p&gt;
/// </summary>
public class ServiceTypeType : Altova.Xml.TypeBase  

{
	

	/// <summary>
	/// &lt;summary&gt;Return the type information for this class&lt;/summary&gt;
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_ServiceTypeType]);
		}
	}// StaticInfo
	
	public ServiceTypeType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	// Altova.Xml.Node interface (for performance reasons)
	private void instantiateMembers()
	{
		// @@@ start class member initializations
		// @@@ end class member initializations
	}



	/// <exclude/>
	public enum EnumValues
	{
		/// <exclude/>
		eTRANSPORT,  
		/// <exclude/>
		eCUSTOMS,  
		/// <exclude/>
		eSTORAGE,  
		/// <exclude/>
		eINSURANCE,  
		/// <exclude/>
		eFINANCIAL,  
		/// <exclude/>
		eOTHER, 
		/// <exclude/>
		Invalid = -1
	}; // enum EnumValues
	/// <exclude/>
	public EnumValues EnumerationValue
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
			return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(this.Node, mi), 0, 6);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
			if ((int)value >= 0 && (int)value < 6)
				XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int)value].stringValue);
			else
				throw new IndexOutOfRangeException();
		}
	} // EnumerationValue
	
    /// <summary>
    /// &lt;p&gt;Sets or retrieves the value of the unnamed (inlined) simpleType as a &lt;code&gt;String&lt;/code&gt;.&lt;/p&gt;
    /// &lt;div&gt;Schema definition of the unnamed simpleType:
    /// &lt;table class=&quot;message&quot; border=&quot;1&quot;&gt;
    /// &lt;tr&gt;&lt;td&gt;&lt;p&gt;&lt;b&gt;Base Type: &lt;/b&gt;Sales_Invoice_Material_Item.ServiceTypeType8&lt;/p&gt;&lt;/td&gt;&lt;/tr&gt;
    /// &lt;/table&gt;
    /// &lt;/div&gt;
    /// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
			return XmlTreeOperations.CastToString(this.Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ServiceTypeType_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}



	// Class implementation

	/// <exclude/>
	public void SetXsiType()
	{
		XmlTreeOperations.SetAttribute(
		  this.Node, 
		  "xsi:type", 
		  "http://www.w3.org/2001/XMLSchema-instance", 
		  new System.Xml.XmlQualifiedName("ServiceType", ""));
	} // SetXsiType

	/// <exclude/>
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base(inner) {}
		
		public override Object Current
		{
			get
			{
				return new ServiceTypeType((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}
}; // ServiceTypeType


/// <summary>
/// &lt;p&gt;XML Schema complexType generated from element declaration &quot;ServiceClassification_2&quot; in line 7652 of &quot;Sales_Inv_Material_Item.xsd&quot;&lt;/p&gt;
/// </summary>
public class ServiceClassificationType : Altova.Xml.TypeBase  

{
	

	/// <summary>
	/// &lt;summary&gt;Return the type information for this class&lt;/summary&gt;
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Material_Item_TypeInfo.binder.Types[Sales_Invoice_Material_Item_TypeInfo._altova_ti_altova_ServiceClassificationType]);
		}
	}// StaticInfo
	
	public ServiceClassificationType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}
	
	// Altova.Xml.Node interface (for performance reasons)
	private void instantiateMembers()
	{
		// @@@ start class member initializations
		// @@@ end class member initializations
	}



	/// <exclude/>
	public enum EnumValues
	{
		/// <exclude/>
		eTAXES,  
		/// <exclude/>
		eFEES,  
		/// <exclude/>
		eOTHER, 
		/// <exclude/>
		Invalid = -1
	}; // enum EnumValues
	/// <exclude/>
	public EnumValues EnumerationValue
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
			return (EnumValues)GetEnumerationIndex(mi, XmlTreeOperations.CastToString(this.Node, mi), 0, 3);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
			if ((int)value >= 0 && (int)value < 3)
				XmlTreeOperations.SetValue(this.Node, mi, mi.DataType.facets[(int)value].stringValue);
			else
				throw new IndexOutOfRangeException();
		}
	} // EnumerationValue
	
    /// <summary>
    /// &lt;p&gt;Sets or retrieves the value of the unnamed (inlined) simpleType as a &lt;code&gt;String&lt;/code&gt;.&lt;/p&gt;
    /// &lt;div&gt;Schema definition of the unnamed simpleType:
    /// &lt;table class=&quot;message&quot; border=&quot;1&quot;&gt;
    /// &lt;tr&gt;&lt;td&gt;&lt;p&gt;&lt;b&gt;Base Type: &lt;/b&gt;Sales_Invoice_Material_Item.ServiceClassificationType9&lt;/p&gt;&lt;/td&gt;&lt;/tr&gt;
    /// &lt;/table&gt;
    /// &lt;/div&gt;
    /// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
			return XmlTreeOperations.CastToString(this.Node, mi);
		}
		set
		{
			Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Material_Item_TypeInfo.binder.Members[Sales_Invoice_Material_Item_TypeInfo._altova_mi_altova_ServiceClassificationType_altova_unnamed];
			XmlTreeOperations.SetValue(this.Node, mi, value);
		}
	}



	// Class implementation

	/// <exclude/>
	public void SetXsiType()
	{
		XmlTreeOperations.SetAttribute(
		  this.Node, 
		  "xsi:type", 
		  "http://www.w3.org/2001/XMLSchema-instance", 
		  new System.Xml.XmlQualifiedName("ServiceClassification", ""));
	} // SetXsiType

	/// <exclude/>
	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(IEnumerator inner) : base(inner) {}
		
		public override Object Current
		{
			get
			{
				return new ServiceClassificationType((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}
}; // ServiceClassificationType

} // namespace 
} // namespace 
