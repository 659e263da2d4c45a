/*
 * Wraps an XML node that holds one of sixteen coded strings and offers two ways in: the raw string
 * through Value, or a typed choice through EnumerationValue. Both use the same member entry in the
 * binder, whose data type carries the allowed strings as facets. SetXsiType stamps the node with
 * an xsi:type attribute that names DocumentType. The nested Enumerator wraps each XmlNode of an
 * inner sequence.
 */
namespace XmlV2Class.GoodsTransferProof
{
	using System;
	using System.Xml;
	using System.Collections;
	using Altova.Xml;

	public class DocumentTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_DocumentTypeType] );
			}
		}
		/// <summary>
		/// The sixteen real values 0 to 15 sit one position ahead of their facets. For example,
		/// ePQU (0) pairs with facets[1], and eSER (15) pairs with facets[16]. Invalid (-1) lies
		/// outside the range the setter accepts.
		/// </summary>
		public enum EnumValues
		{
			ePQU = 0,
			eLPO = 1,
			ePOR = 2,
			ePRE = 3,
			eMMI = 4,
			ePIN = 5,
			eTDO = 6,
			eCRE = 7,
			eYRE = 8,
			eWRE = 9,
			eLBI = 10,
			eGALDARIO = 11,
			eCOR = 12,
			eSOR = 13,
			eSEI = 14,
			eSER = 15,
			Invalid = -1
		};
		public DocumentTypeType (XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public DocumentTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// The start 1 and count 16 passed here match the setter's one-place shift, so both
				// directions use facet positions 1 to 16 for the sixteen enum values.
				return (DocumentTypeType.EnumValues) GetEnumerationIndex(
						memberInfo,
						XmlTreeOperations.CastToString(this.Node, memberInfo),
						1,
						16);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				// The facet index is the enum value plus one: eGALDARIO (11) writes facets[12].
				// Invalid, or any integer cast outside 0 to 15, throws before the node is changed.
				if ( value >= DocumentTypeType.EnumValues.ePQU && value <= DocumentTypeType.EnumValues.eSER )
					XmlTreeOperations.SetValue( this.Node, memberInfo, memberInfo.DataType.facets[(int)value+1].stringValue );
				else
					throw new IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Writes any string as given, with no check against the facets. Only the EnumerationValue
		/// setter limits the text to the coded set.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_DocumentTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, memberInfo, value);
			}
		}
		public void SetXsiType()
		{
			// The attribute goes into the XML Schema instance namespace with the prefix xsi, and
			// its value is the unqualified name DocumentType.
			XmlTreeOperations.SetAttribute(
				this.Node,
				"xsi:type",
				"http://www.w3.org/2001/XMLSchema-instance",
				new System.Xml.XmlQualifiedName("DocumentType", "")
			);
		}
		internal new class Enumerator : Altova.Xml.TypeBase.EnumeratorBase
		{
			public Enumerator(IEnumerator inner): base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new DocumentTypeType((XmlNode)InnerCurrent);
				}
			}
		}


	}
}
