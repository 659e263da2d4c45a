/*
 * Wraps an XML node whose string content is limited to six listed values. Value gives the raw
 * text, and EnumerationValue gives its position in the list. Both read and write the same member
 * through metadata from the shared binder, so a change made through one is visible through the
 * other. SetXsiType writes the element's type name onto the node.
 */
using System;

using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;


namespace XmlV2Class.CertificateOfOriginDetail
{
public class TypeOfMaterialType : Altova.Xml.TypeBase {
	
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
		get {
				return new Altova.Xml.Meta.ComplexType((Altova.Xml.MetaType)CertificateOfOriginDetail_TypeInfo.binder.Types[(int)CertificateOfOriginDetail_TypeInfo._altova_ti_altova_TypeOfMaterialType]);
			}
		}
	
	public TypeOfMaterialType (System.Xml.XmlNode init) : base(init) {
		instantiateMembers();
	}

	private void instantiateMembers() {
	}

	/// <summary>
	/// Enumeration value of enumerated xsd:string
	/// </summary>
	public EnumValues EnumerationValue {
		get {
			Altova.TypeInfo.MemberInfo meminfo = CertificateOfOriginDetail_TypeInfo.binder.Members[(int)CertificateOfOriginDetail_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
			// Looks up the text's position among facets 0 to 5 and casts it to EnumValues, whose
			// members follow facet order from eFERT as 0 to eZROH as 5.
			return (EnumValues)GetEnumerationIndex(meminfo, XmlTreeOperations.CastToString(this.Node, meminfo), 0, 6);
		}
		set {
			Altova.TypeInfo.MemberInfo meminfo = CertificateOfOriginDetail_TypeInfo.binder.Members[(int)CertificateOfOriginDetail_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
			// Values 0 to 5 pass. For eZERS (2), the string of facet 2 is written. Invalid (-1),
			// or any other out-of-range integer, throws IndexOutOfRangeException before the node
			// is touched.
			if ((int)value >= 0 && (int)value < 6)
				XmlTreeOperations.SetValue(this.Node, meminfo, meminfo.DataType.facets[(int)value].stringValue);
			else
				throw new IndexOutOfRangeException();
		}
	}
	public System.String Value {
		get {
			Altova.TypeInfo.MemberInfo meminfo = CertificateOfOriginDetail_TypeInfo.binder.Members[(int)CertificateOfOriginDetail_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
			// Returns the stored text as is, even when it matches none of the listed values.
			return XmlTreeOperations.CastToString(this.Node, meminfo);
		}
		set {
			Altova.TypeInfo.MemberInfo meminfo = CertificateOfOriginDetail_TypeInfo.binder.Members[(int)CertificateOfOriginDetail_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
			// Accepts any string, with no check against the six facets.
			XmlTreeOperations.SetValue(this.Node, meminfo, value);
		}
	}
	public void SetXsiType() {
		// Sets xsi:type in the XML Schema instance namespace to TypeOfMaterial with an empty
		// namespace.
		XmlTreeOperations.SetAttribute( this.Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TypeOfMaterial", ""));
	}

	internal class Enumerator : Altova.Xml.EnumeratorBase  {
		public Enumerator (System.Collections.IEnumerator inner) : base(inner) {}
		public override object Current {
			get { return new TypeOfMaterialType((System.Xml.XmlNode)InnerCurrent); }
		}
	}

	public enum EnumValues {
		eFERT,		// FERT
		eHALB,		// HALB
		eZERS,		// ZERS
		eZFHM,		// ZFHM
		eZHIB,		// ZHIB
		eZROH,		// ZROH
		 /// <summary>
		 /// Lies outside the facet positions 0 to 5, so the setter rejects it.
		 /// </summary>
		 Invalid = -1 
	}

}
} // namespace XmlV2Class.CertificateOfOriginDetail
