/*
 * Wraps an XML node that holds one of nineteen coded strings and offers it either as raw text
 * through Value or as a typed choice through EnumerationValue. Both go through one member entry in
 * the binder, whose data type lists the allowed strings as facets. SetXsiType marks the node with
 * an xsi:type attribute that names Incoterm. The nested Enumerator wraps each XmlNode of an inner
 * sequence.
 */
namespace XmlV2Class.GoodsTransferProof
{
	using System;
	using System.Xml;
	using System.Collections;
	using Altova.Xml;

	public class IncotermType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_IncotermType] );
			}
		}
		/// <summary>
		/// The nineteen real values 0 to 18 map directly to facet positions 0 to 18. Invalid (-1)
		/// falls outside the setter's accepted range.
		/// </summary>
		public enum EnumValues
		{
			eCFR = 0,
			eCIF = 1,
			eCIP = 2,
			eCOL = 3,
			eCPT = 4,
			eDAF = 5,
			eDAP = 6,
			eDAT = 7,
			eDDP = 8,
			eDDU = 9,
			eDEQ = 10,
			eDES = 11,
			eEXW = 12,
			eFAS = 13,
			eFCA = 14,
			eFOB = 15,
			eN_A = 16,
			ePPA = 17,
			ePPD = 18,
			Invalid = -1
		};
		public IncotermType (XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public IncotermType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				// The start 0 and count 19 match the setter's direct mapping, so the typed getter
				// reads the same facet positions 0 to 18 that the setter writes.
				return (IncotermType.EnumValues) GetEnumerationIndex(
						memberInfo,
						XmlTreeOperations.CastToString(this.Node, memberInfo),
						0,
						19);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				// The facet index equals the enum value: eN_A (16) writes facets[16], and ePPD
				// (18) writes facets[18]. Invalid, or any integer cast outside 0 to 18, throws
				// before the node is changed.
				if ( value >= IncotermType.EnumValues.eCFR && value <= IncotermType.EnumValues.ePPD )
					XmlTreeOperations.SetValue( this.Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue );
				else
					throw new IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Stores any string as given, with no check against the facets. Only the EnumerationValue
		/// setter limits the text to the coded set.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, memberInfo, value);
			}
		}
		public void SetXsiType()
		{
			// Puts the attribute in the XML Schema instance namespace with the prefix xsi, and
			// gives it the unqualified name Incoterm as its value.
			XmlTreeOperations.SetAttribute(
				this.Node,
				"xsi:type",
				"http://www.w3.org/2001/XMLSchema-instance",
				new System.Xml.XmlQualifiedName("Incoterm", "")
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
					return new IncotermType((XmlNode)InnerCurrent);
				}
			}
		}


	}
}
