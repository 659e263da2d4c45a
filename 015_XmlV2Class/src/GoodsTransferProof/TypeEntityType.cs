/*
 * Wraps an XML node whose text is one of eight enumeration facets and offers two views of it:
 * EnumerationValue turns the text into an EnumValues member and back using the facet list of the
 * member's data type, while Value reads and writes the raw string. SetXsiType adds an explicit
 * xsi:type, and Enumerator wraps each XmlNode of an inner sequence as a TypeEntityType.
 */
using System;
using System.Collections;
using System.Xml;
using System.CodeDom.Compiler;
using Altova.Types;
using Altova.Xml;


namespace XmlV2Class.GoodsTransferProof
{
	public class TypeEntityType : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get {
				return new Altova.Xml.Meta.ComplexType(GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_TypeEntityType]);
			}
		}

		public TypeEntityType(XmlNode init) : base(init)
		{
			this.instantiateMembers();
		}

		private void instantiateMembers()
		{
		}
				
		/// <summary>
		/// Members must stay in the same order as the data type's facets, because the setter uses
		/// the numeric value as a facet index; Invalid is -1 and so is always rejected by the
		/// setter.
		/// </summary>
		public enum EnumValues
		{
			eCUSTOMS_BROKER,
			eWAREHOUSE,
			eSUPPLIER,
			eCUSTOMER,
			eCOMPANY,
			eINSURANCE,
			eCARRIER,
			eSUPPLIER_CARRIER,
			Invalid = -1
		}

		public TypeEntityType.EnumValues EnumerationValue
		{
			get {
				Altova.TypeInfo.MemberInfo _altova_mi_altova_TypeEntityType_altova_unnamed = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// The facet index found for the node's text is cast straight to EnumValues; the
				// bounds 0 and 8 match the eight named members.
				return (TypeEntityType.EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(_altova_mi_altova_TypeEntityType_altova_unnamed, XmlTreeOperations.CastToString(Node, _altova_mi_altova_TypeEntityType_altova_unnamed), 0, 8);
			}
			set {
				Altova.TypeInfo.MemberInfo _altova_mi_altova_TypeEntityType_altova_unnamed = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// For example, eCARRIER (6) writes the string of facets[6], while Invalid, 8 or
				// any larger cast integer throws IndexOutOfRangeException without changing the
				// node.
				if ((int)value >= 0 && (int)value <  8)
							XmlTreeOperations.SetValue(Node, _altova_mi_altova_TypeEntityType_altova_unnamed, _altova_mi_altova_TypeEntityType_altova_unnamed.DataType.facets[(int)value].stringValue); 
							else throw new IndexOutOfRangeException();
			}
		}
				
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo _altova_mi_altova_TypeEntityType_altova_unnamed = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, _altova_mi_altova_TypeEntityType_altova_unnamed);
			}
			set {
				Altova.TypeInfo.MemberInfo _altova_mi_altova_TypeEntityType_altova_unnamed = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_TypeEntityType_altova_unnamed];
				// Stores the string without the range check the EnumerationValue setter makes.
				XmlTreeOperations.SetValue(Node, _altova_mi_altova_TypeEntityType_altova_unnamed, value);
			}
		}
				public void SetXsiType()
		{
			// Sets xsi:type in the XML Schema instance namespace to TypeEntity, with an empty
			// namespace URI for the type name.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TypeEntity", ""));
		}
		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get {
					return new TypeEntityType((XmlNode)InnerCurrent);
				}
			}
		}
	}
}
