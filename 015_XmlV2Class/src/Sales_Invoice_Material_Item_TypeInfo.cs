/*
 * Holds the shared DotNetBinder that the element wrapper classes in this namespace query for
 * schema metadata, plus integer indices into its Types and Members tables. The static constructor
 * fills the binder once. It registers the 25 wrapper classes and then 20 member descriptions.
 * Wrappers such as CompanyNumberType read binder.Types[index] in StaticInfo and
 * binder.Members[index] in their Value accessors, so the first such read triggers this
 * registration. The type index constants only stay meaningful while they follow the order of the
 * RegisterType calls.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;
using Altova;
using Altova.Xml;
using Altova.Types;
using XmlV2Class;
using Altova.TypeInfo;

namespace XmlV2Class.Sales_Invoice_Material_Item
{

	/// <summary>
	/// Every member is static, and being internal the binder and its indices are visible only
	/// inside this assembly.
	/// </summary>
	internal class Sales_Invoice_Material_Item_TypeInfo
		{
//Binder
public static DotNetBinder binder;
//Attributes used for instantiation
public static Hashtable Attributes = new Hashtable();
//Global Element Declarations
public static int _XmlV2_XmlV2Class_Sales_Invoice_Material_Item_tg_Item = 0;
public static int _XmlV2_XmlV2Class_Sales_Invoice_Material_Item_tg_Sales_Invoice_Material_Item = 1;
//Type Definitions (List)
public static int _altova_ti_altova_ISOCountryType3 = 0;
/// <summary>
/// Each type index equals the position, counting from 0, of the matching RegisterType call below:
/// ISOCountryType3 is registered first and gets 0, ISOCountryType4 second and gets 1.
/// </summary>
public static int _altova_ti_altova_ISOCountryType4 = 1;
public static int _altova_ti_altova_ISOStateType3 = 2;
public static int _altova_ti_altova_ISOStateType4 = 3;
public static int _altova_ti_altova_ISOCityType3 = 4;
public static int _altova_ti_altova_ISOCityType4 = 5;
public static int _altova_ti_altova_ZIPCodeType3 = 6;
public static int _altova_ti_altova_ZIPCodeType4 = 7;
public static int _altova_ti_altova_LocationTypeType = 8;
public static int _altova_ti_altova_DefaultType = 9;
public static int _altova_ti_altova_DefaultType2 = 10;
/// <summary>
/// LogTextType.StaticInfo reads this; LogTextType is the twelfth registration, hence 11.
/// </summary>
public static int _altova_ti_altova_LogTextType = 11;
public static int _altova_ti_altova_LogTextType2 = 12;
public static int _altova_ti_altova_CompanyNumberType = 13;
public static int _altova_ti_altova_CompanyNumberType2 = 14;
/// <summary>
/// Inserting a type means inserting its RegisterType call at the same position and shifting every
/// later constant, this one included, so the two sequences stay aligned.
/// </summary>
public static int _altova_ti_altova_CompanyModelNumberType = 15;
public static int _altova_ti_altova_CompanyModelNumberType2 = 16;
public static int _altova_ti_altova_CustomerNumberType = 17;
public static int _altova_ti_altova_CustomerNumberType2 = 18;
public static int _altova_ti_altova_CustomerModelNumberType = 19;
public static int _altova_ti_altova_CustomerModelNumberType2 = 20;
public static int _altova_ti_altova_DescriptionType3 = 21;
public static int _altova_ti_altova_DescriptionType4 = 22;
public static int _altova_ti_altova_RelationTypeType = 23;
/// <summary>
/// Last type index, 24, matching the 25th and final RegisterType call.
/// </summary>
public static int _altova_ti_altova_MethodOfValuationType = 24;
//Member Definitions (List) (incl. any used in model groups)
public static int _altova_mi_altova_ISOCountryType3_altova_unnamed = 0;
/// <summary>
/// These are the indices that the Value accessors pass to binder.Members; CompanyNumberType's
/// accessors use 7, for example, and DescriptionType3's use 11.
/// </summary>
public static int _altova_mi_altova_ISOStateType3_altova_unnamed = 1;
public static int _altova_mi_altova_ISOCityType3_altova_unnamed = 2;
public static int _altova_mi_altova_ZIPCodeType3_altova_unnamed = 3;
public static int _altova_mi_altova_LocationTypeType_altova_unnamed = 4;
public static int _altova_mi_altova_DefaultType_altova_unnamed = 5;
public static int _altova_mi_altova_LogTextType_altova_unnamed = 6;
public static int _altova_mi_altova_CompanyNumberType_altova_unnamed = 7;
public static int _altova_mi_altova_CompanyModelNumberType_altova_unnamed = 8;
public static int _altova_mi_altova_CustomerNumberType_altova_unnamed = 9;
public static int _altova_mi_altova_CustomerModelNumberType_altova_unnamed = 10;
public static int _altova_mi_altova_DescriptionType3_altova_unnamed = 11;
public static int _altova_mi_altova_RelationTypeType_altova_unnamed = 12;
public static int _altova_mi_altova_MethodOfValuationType_altova_unnamed = 13;
//Static constructor
static Sales_Invoice_Material_Item_TypeInfo()
{
// Runs once, before the first access to any static member of this class, and after the field
// initializers above. So the binder exists and is populated before any wrapper's StaticInfo or
// Value indexes into it.
binder = new DotNetBinder();
//Registration of Types
Type type;
// The single local is reused for every registration; only the order of the calls matters.
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.ISOCountryType3);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.ISOCountryType4);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.ISOStateType3);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.ISOStateType4);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.ISOCityType3);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.ISOCityType4);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.ZIPCodeType3);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.ZIPCodeType4);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.LocationTypeType);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.DefaultType);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.DefaultType2);
binder.RegisterType(type);
// Twelfth registration, the entry that _altova_ti_altova_LogTextType = 11 points to.
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.LogTextType);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.LogTextType2);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.CompanyNumberType);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.CompanyNumberType2);
binder.RegisterType(type);
// Sixteenth registration, matching CompanyModelNumberType's index of 15.
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.CompanyModelNumberType);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.CompanyModelNumberType2);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.CustomerNumberType);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.CustomerNumberType2);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.CustomerModelNumberType);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.CustomerModelNumberType2);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.DescriptionType3);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.DescriptionType4);
binder.RegisterType(type);
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.RelationTypeType);
binder.RegisterType(type);
// Final type registration, index 24.
type = typeof(XmlV2Class.Sales_Invoice_Material_Item.MethodOfValuationType);
binder.RegisterType(type);
//Registration of Members
Member member;
// Member entries follow, each registered in turn. Sixteen pass an empty first qualified name and
// xs:string as the second. One passes xs:boolean. Three name a schema type in the first qualified
// name and leave the second empty.
member = new Member("", "", new XmlQualifiedName("", ""), new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema"), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
member = new Member("", "", new XmlQualifiedName("", ""), new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema"), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
member = new Member("", "", new XmlQualifiedName("", ""), new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema"), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
member = new Member("", "", new XmlQualifiedName("", ""), new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema"), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
member = new Member("", "", new XmlQualifiedName("", ""), new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema"), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
member = new Member("", "", new XmlQualifiedName("", ""), new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema"), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
member = new Member("", "", new XmlQualifiedName("", ""), new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema"), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
member = new Member("", "", new XmlQualifiedName("", ""), new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema"), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
member = new Member("", "", new XmlQualifiedName("", ""), new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema"), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
member = new Member("", "", new XmlQualifiedName("", ""), new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema"), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
member = new Member("", "", new XmlQualifiedName("", ""), new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema"), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
// First entry whose first qualified name refers to a schema type rather than a built-in one, here
// LocationTypeType.
member = new Member("", "", new XmlQualifiedName("LocationTypeType", "http://www.altova.com/Altova_V2.xsd"), new XmlQualifiedName("", ""), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
// The only entry whose second qualified name is xs:boolean.
member = new Member("", "", new XmlQualifiedName("", ""), new XmlQualifiedName("boolean", "http://www.w3.org/2001/XMLSchema"), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
member = new Member("", "", new XmlQualifiedName("", ""), new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema"), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
member = new Member("", "", new XmlQualifiedName("", ""), new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema"), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
member = new Member("", "", new XmlQualifiedName("", ""), new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema"), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
member = new Member("", "", new XmlQualifiedName("", ""), new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema"), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
member = new Member("", "", new XmlQualifiedName("", ""), new XmlQualifiedName("string", "http://www.w3.org/2001/XMLSchema"), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
member = new Member("", "", new XmlQualifiedName("RelationTypeType", "http://www.altova.com/Altova_V2.xsd"), new XmlQualifiedName("", ""), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
// References MethodOfValuationType the same way the LocationTypeType entry does; this is the 20th
// and last member registered.
member = new Member("", "", new XmlQualifiedName("MethodOfValuationType", "http://www.altova.com/Altova_V2.xsd"), new XmlQualifiedName("", ""), 0, 0, 0, 0, "", "");
binder.RegisterMember(member);
}
}
}
