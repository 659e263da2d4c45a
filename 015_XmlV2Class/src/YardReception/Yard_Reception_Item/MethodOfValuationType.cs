/*
 * Wraps an XML node whose text is one of the eleven strings listed as facets of its binder member
 * entry. It offers two views of that text: a raw string Value, and an EnumerationValue that maps
 * the text to and from the nested EnumValues. Both views look up the same member entry in
 * Yard_Reception_Item_TypeInfo.binder. SetXsiType stamps the node with an explicit xsi:type, and
 * the nested Enumerator wraps each node of an inner enumerator.
 */
using System;
using System.Xml;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Xml.Schema;
using Altova.Types;


namespace XmlV2Class.Yard_Reception_Item
{
	public class MethodOfValuationType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.ComplexType StaticInfo
		{
			get { return new Altova.Xml.Meta.ComplexType( Yard_Reception_Item_TypeInfo.binder.Types[Yard_Reception_Item_TypeInfo._altova_ti_altova_MethodOfValuationType] ); }
		}

		// Initialize
		public MethodOfValuationType( System.Xml.XmlNode init ) : base( init )
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		// EnumerationValue
		public enum EnumValues
		{
			/// <summary>
			/// The numbers 0 to 10 serve as positions in the facet list, shifted by one, so
			/// reordering or renumbering these members changes which string is written.
			/// </summary>
			eTRANSACTION_VALUE_SIMILAR_GOODS = 0,
			eMERCHANTABILITY = 1,
			eTRANSACTION_VALUE_OF_GOODS = 2,
			eTRANSACTION_VALUE_OF_IDENTICAL_GOODS = 3,
			eVALUE_OF_SALES_PRICE = 4,
			eREBUILT_VALUE = 5,
			eTRANSACTION_VALUE_OF_LAST_RESORT = 6,
			eLAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL = 7,
			eLAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE = 8,
			eLAST_RESORT_UNIT_PRICE_VALUE_SALE = 9,
			eREBUILT_VALUE_LAST_RESORT = 10,
			Invalid = -1
		};

		public MethodOfValuationType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// The node text is matched against the member's facets, and the arguments 1 and 11
				// mirror the setter's offset of one and its eleven valid values.
				return (MethodOfValuationType.EnumValues) GetEnumerationIndex( mi, Altova.Xml.XmlTreeOperations.CastToString( Node, mi ), 1, 11 );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// Only the values 0 to 10 are written; Invalid (-1), or any cast integer outside
				// that range, throws IndexOutOfRangeException and leaves the node unchanged. The
				// facet index is value + 1, so eMERCHANTABILITY (1) writes the string at
				// facets[2].
				if ( (int) value >= 0 && (int) value < 11 )
					Altova.Xml.XmlTreeOperations.SetValue( Node, mi, mi.DataType.facets[(int)(value) + 1].stringValue );
				else
					throw new System.IndexOutOfRangeException();
			}
		}
		// Value
		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString( Node, mi );
			}
			set
			{
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_Item_TypeInfo.binder.Members[Yard_Reception_Item_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// Writes the string as given, with none of the range check that EnumerationValue
				// applies.
				Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value );
			}
		}
		// SetXsiType
		public void SetXsiType()
		{
			// Sets xsi:type in the XML Schema instance namespace to the unqualified name
			// MethodOfValuation, which names the node's type explicitly in the document.
			Altova.Xml.XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName( "MethodOfValuation", "" ) );
		}

		internal new class Enumerator : Altova.Xml.EnumeratorBase
		{
			public Enumerator( System.Collections.IEnumerator inner ) : base( inner ) {}
			public override object Current
			{
				// Each read of Current builds a new wrapper, and an inner item that is not an
				// XmlNode makes the cast throw InvalidCastException.
				get { return new MethodOfValuationType((System.Xml.XmlNode) InnerCurrent); }
			}
		}

	}
}
