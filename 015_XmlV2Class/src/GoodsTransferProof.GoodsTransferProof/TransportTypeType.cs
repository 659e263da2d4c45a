/*
 * Wraps an XML node that holds one of thirteen coded strings, offered as raw text through Value or
 * as a typed choice through EnumerationValue. Both use the same member entry in the binder, whose
 * data type carries the allowed strings as facets. SetXsiType marks the node with an xsi:type
 * attribute that names TransportType. The nested Enumerator wraps each XmlNode of an inner
 * sequence.
 */
namespace XmlV2Class.GoodsTransferProof
{
	using System;
	using System.Xml;
	using System.Collections;
	using Altova.Xml;

	public class TransportTypeType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType( GoodsTransferProof_TypeInfo.binder.Types[GoodsTransferProof_TypeInfo._altova_ti_altova_TransportTypeType] );
			}
		}
		/// <summary>
		/// The thirteen real values 0 to 12 map directly to facet positions 0 to 12. Invalid (-1)
		/// lies outside the range the setter accepts.
		/// </summary>
		public enum EnumValues
		{
			eAIR = 0,
			eSEA = 1,
			eTRUCK = 2,
			eRAILROADER = 3,
			eRAILROADER_DBLR = 4,
			eOTHERS = 5,
			eMAIL = 6,
			eMULTIMODAL = 7,
			eWAGON_RAILROADER = 8,
			ePIPE = 9,
			eCABLES = 10,
			ePIPELINES = 11,
			eUNDECLARED = 12,
			Invalid = -1
		};
		public TransportTypeType (XmlNode init)
			: base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public TransportTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// The start 0 and count 13 match the setter's direct mapping, so both directions
				// use facet positions 0 to 12.
				return (TransportTypeType.EnumValues) GetEnumerationIndex(
						memberInfo,
						XmlTreeOperations.CastToString(this.Node, memberInfo),
						0,
						13);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				// The facet index equals the enum value: eRAILROADER_DBLR (4) writes facets[4],
				// and eUNDECLARED (12) writes facets[12]. Invalid, or any integer cast outside 0
				// to 12, throws before the node is changed.
				if ( value >= TransportTypeType.EnumValues.eAIR && value <= TransportTypeType.EnumValues.eUNDECLARED )
					XmlTreeOperations.SetValue( this.Node, memberInfo, memberInfo.DataType.facets[(int)value].stringValue );
				else
					throw new IndexOutOfRangeException();
			}
		}
		/// <summary>
		/// Writes any string as given, with no check against the facets. Only the EnumerationValue
		/// setter keeps the text within the coded set.
		/// </summary>
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				return XmlTreeOperations.CastToString(this.Node, memberInfo);
			}
			set
			{
				Altova.TypeInfo.MemberInfo memberInfo = GoodsTransferProof_TypeInfo.binder.Members[GoodsTransferProof_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				XmlTreeOperations.SetValue(this.Node, memberInfo, value);
			}
		}
		public void SetXsiType()
		{
			// The attribute goes into the XML Schema instance namespace with the prefix xsi, and
			// its value is the unqualified name TransportType.
			XmlTreeOperations.SetAttribute(
				this.Node,
				"xsi:type",
				"http://www.w3.org/2001/XMLSchema-instance",
				new System.Xml.XmlQualifiedName("TransportType", "")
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
					return new TransportTypeType((XmlNode)InnerCurrent);
				}
			}
		}


	}
}
