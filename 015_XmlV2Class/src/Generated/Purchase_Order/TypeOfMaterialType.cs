namespace XmlV2Class.Purchase_Order {
using System;
using System.Xml;
using System.Collections;
using Altova.Types;
using Altova.Xml;

/// <summary>
/// A class representing the &lt;TypeOfMaterialType&gt; element.
/// </summary>
public class TypeOfMaterialType : TypeBase {

	/// <summary>
	/// Used by Altova Authentic for basic type analysis.
	/// </summary>
	public static new Altova.Xml.Meta.ComplexType StaticInfo
	{
		get
		{
			return new Altova.Xml.Meta.ComplexType(Purchase_Order_TypeInfo.binder.Types[Purchase_Order_TypeInfo._altova_ti_altova_TypeOfMaterialType]);
		}
	}

	public TypeOfMaterialType(System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

 	private void instantiateMembers() {
	}

	/// <summary>
	/// This enumeration contains the possible values which can be accessed or set via the EnumerationValue property.
	/// </summary>
	public enum EnumValues
	{
		eFERT,
		eHALB,
		eZERS,
		eZFHM,
		eZHIB,
		eZROH,
		Invalid = -1
	}


	/// <summary>
	/// Determines the current XML value of the element in enumerated form. Use the <b>Value</b> property to get its actual lexical value as a string.
	/// </summary>
	public TypeOfMaterialType.EnumValues EnumerationValue
	{
		get
		{
			Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
			return (TypeOfMaterialType.EnumValues)GetEnumerationIndex(memberInfo, XmlTreeOperations.CastToString(Node, memberInfo), 0, 6);
		}
		set
		{
			Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
			if (value >= TypeOfMaterialType.EnumValues.eFERT && value <= TypeOfMaterialType.EnumValues.eZROH) XmlTreeOperations.SetValue(Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue);
			else throw new IndexOutOfRangeException();
		}
	}

	/// <summary>
	/// The unnamed  property. 
	/// </summary>
	public string Value
	{
		get
		{
			Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
			return XmlTreeOperations.CastToString(Node, memberInfo);
		}
		set
		{
			Altova.TypeInfo.MemberInfo memberInfo = Purchase_Order_TypeInfo.binder.Members[Purchase_Order_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, memberInfo, value);
		}
	}
	/// <summary>
	/// Insert an xsi:type attribute with the correct namespace and type name.
	/// </summary>
	public void SetXsiType() {
		XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TypeOfMaterial", ""));
	}


	internal class Enumerator : EnumeratorBase {
		public Enumerator(IEnumerator inner) : base(inner) {
		}
		
		public override object Current {
			get {
				return new TypeOfMaterialType((XmlNode)InnerCurrent);
			}
		}
	}
	
}
}
