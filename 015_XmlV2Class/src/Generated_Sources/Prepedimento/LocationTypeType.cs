/*
 * Wraps one XML element whose text is a fixed code. The code can be read as a raw string through
 * Value or as a position in EnumValues through EnumerationValue. Both go through the same
 * unnamed-content member info from the Prepedimento_TypeInfo binder. SetXsiType marks the element
 * with an xsi:type attribute.
 */
namespace XmlV2Class.Prepedimento {
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Altova;
using Altova.Types;
using Altova.Xml;
using Altova.XmlSupport;
using Altova.Xsd;
using Altova.Xsd.Xsi;
	
public class LocationTypeType : Altova.Xml.TypeBase
{
	// reference to static type info for the schema type in the TypeInfoProvider
	public enum EnumValues
	{ 
		eFOR, 
		eCOM, 
		eWDC, 
		eCBW, 
		eMIX, 
		eTCL, 
		eCLI, 
		eSUP, 
		eCUS, 
		Invalid = -1
	}

	public static new Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType(Prepedimento_TypeInfo.binder.Types[(int)Prepedimento_TypeInfo._altova_ti_altova_LocationTypeType]); }}


	// constructors
	public LocationTypeType(System.Xml.XmlNode init) : base(init)
	{
		instantiateMembers();
	}


	private void instantiateMembers()
	{
	}

	public EnumValues EnumerationValue
	{
		get {
			Altova.TypeInfo.MemberInfo _altova_t = Prepedimento_TypeInfo.binder.Members[(int) Prepedimento_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
			// Passes offset 1 and a count of 9, so facet 0 is skipped and facet n+1 maps to enum
			// position n, which matches the setter.
			return (EnumValues)GetEnumerationIndex(_altova_t, XmlTreeOperations.CastToString(Node, _altova_t), 1, 9 /* num enum values */);
		}
		set {
			Altova.TypeInfo.MemberInfo _altova_t = Prepedimento_TypeInfo.binder.Members[(int) Prepedimento_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
			// Accepts 0 to 8 and writes facets[value + 1]; for example, eCOM (1) writes the text
			// of facets[2]. Invalid (-1), or any value of 9 and above, throws
			// IndexOutOfRangeException.
			if (value >= 0 && (int) value < 9 /* num enum values */) XmlTreeOperations.SetValue(Node, _altova_t, _altova_t.DataType.facets[(int)value + 1].stringValue); else throw new IndexOutOfRangeException();
		}
	}

	public string Value
	{
		get {
			Altova.TypeInfo.MemberInfo _altova_t = Prepedimento_TypeInfo.binder.Members[(int) Prepedimento_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
			return (string) XmlTreeOperations.CastToString(Node, _altova_t);
		}
		set {
			Altova.TypeInfo.MemberInfo _altova_t = Prepedimento_TypeInfo.binder.Members[(int) Prepedimento_TypeInfo._altova_mi_altova_LocationTypeType_altova_unnamed];
			XmlTreeOperations.SetValue(Node, _altova_t, value);
		}
	}

	#region xsi:type setter
	public void SetXsiType()
	{
		// The type name is a qualified name with a null namespace. It is written into the xsi:type
		// attribute in the XML Schema instance namespace.
		XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("LocationType", null));
	}
	#endregion // xsi:type setter

	internal class Enumerator : EnumeratorBase
	{
		public Enumerator(System.Collections.IEnumerator inner) : base(inner)
		{
		}

		public override object Current
		{
			get
			{
				return new LocationTypeType((System.Xml.XmlNode)InnerCurrent);
			}
		}
	}

}; // LocationTypeType
}; // XmlV2Class.Prepedimento
