/*
 * Wraps an element whose text is one of sixteen enumerated codes. Value exposes it as raw text,
 * and EnumerationValue exposes it as the EnumValues enum. Both properties look up the same unnamed
 * member in the shared binder on each access and read or write the element's own node. The enum
 * form maps between enum positions and the member type's facet list.
 */
using System;
using System.Collections;
using System.Xml;
using Altova.Xml;
using Altova.Types;
using Altova.TypeInfo;

namespace XmlV2Class.PartUnitMeasureConversion
{
	public class DocumentTypeType : Altova.Xml.TypeBase
	{

		// Static Info
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(PartUnitMeasureConversion_TypeInfo.binder.Types[PartUnitMeasureConversion_TypeInfo._altova_ti_altova_DocumentTypeType]);
			}
		}

		// Constructors
		public DocumentTypeType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public enum EnumValues
		{
			ePQU,
			eLPO,
			ePOR,
			ePRE,
			eMMI,
			ePIN,
			eTDO,
			eCRE,
			eYRE,
			eWRE,
			eLBI,
			eGALDARIO,
			eCOR,
			eSOR,
			eSEI,
			eSER,
			Invalid = -1,
		}
		public EnumValues EnumerationValue
		{
			get
			{
				MemberInfo member_ = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// Passes the facet range 1 to 16, which matches the sixteen named members from
				// ePQU through eSER.
				return (EnumValues)GetEnumerationIndex(member_, XmlTreeOperations.CastToString(Node, member_), 1, 16);
			}
			set
			{
				MemberInfo member_ = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// The facet index is the enum position plus one: ePQU (0) writes facets[1], eCOR
				// (12) writes facets[13] and eSER (15) writes facets[16]. Invalid (-1), or any
				// cast value outside 0 to 15, throws IndexOutOfRangeException.
				if (value >= EnumValues.ePQU && value <= EnumValues.eSER)
					XmlTreeOperations.SetValue(Node, member_, member_.DataType.facets[(int)value - System.Convert.ToInt32(EnumValues.ePQU) + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		public System.String Value
		{
			get
			{
				MemberInfo member_ = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, member_);
			}
			set
			{
				MemberInfo member_ = PartUnitMeasureConversion_TypeInfo.binder.Members[PartUnitMeasureConversion_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, member_, value);
			}
		}
		/// <summary>
		/// Sets the 'xsi:type' attribute to this element indicating that this element is of type 'DocumentTypeType'. 
		/// </summary>
		public void SetXsiType()
		{
			// Writes an xsi:type attribute in the XML Schema instance namespace whose value is the
			// unprefixed qualified name DocumentType.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("DocumentType", ""));
		}

		// Enumerator
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) { }

			public override object Current
			{
				get { return new DocumentTypeType((System.Xml.XmlNode)InnerCurrent); }
			}
		}
	}
}
