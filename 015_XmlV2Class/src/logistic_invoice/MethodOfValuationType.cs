/*
 * Wraps one XmlNode with string content and offers two views of it: Value reads and writes the raw
 * string, and EnumerationValue maps between that string and EnumValues by position in the member's
 * facet list. SetXsiType marks the element with an xsi:type attribute, and the nested Enumerator
 * wraps each node from an inner enumeration in a new instance.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Altova;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Logistic_Invoice
{
	public class MethodOfValuationType : Altova.Xml.TypeBase
	{
		public MethodOfValuationType(System.Xml.XmlNode init) : base(init)
		{
			
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_MethodOfValuationType]);
			}
		}

		/// <summary>
		/// Members are numbered 0 to 10 by declaration order, and that number plus one picks the
		/// facet string, so reordering them changes what gets written; Invalid lies outside that
		/// range.
		/// </summary>
		public enum EnumValues
		{
			eTRANSACTION_VALUE_SIMILAR_GOODS,
			eMERCHANTABILITY,
			eTRANSACTION_VALUE_OF_GOODS,
			eTRANSACTION_VALUE_OF_IDENTICAL_GOODS,
			eVALUE_OF_SALES_PRICE,
			eREBUILT_VALUE,
			eTRANSACTION_VALUE_OF_LAST_RESORT,
			eLAST_RESORT_GOODS_TRANSACTION_VALUE_OF_IDENTICAL,
			eLAST_RESORT_TRANSACTION_VALUE_OF_GOODS_LIKE,
			eLAST_RESORT_UNIT_PRICE_VALUE_SALE,
			eREBUILT_VALUE_LAST_RESORT,
			Invalid = -1
		}

		public MethodOfValuationType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo memInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				
				// The arguments 1 and 11 mirror the setter's one-place facet shift and its bound
				// of 11.
				return (MethodOfValuationType.EnumValues)GetEnumerationIndex( memInfo, XmlTreeOperations.CastToString( Node, memInfo ), 1, 11);
			}
			
			set
			{
				Altova.TypeInfo.MemberInfo memInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				// Example: eMERCHANTABILITY is 1, so facets[2] is written; Invalid, or any int of
				// 11 or more cast to the enum, throws IndexOutOfRangeException before the node
				// changes.
				if (value >= 0 && (int)value < 11)
					XmlTreeOperations.SetValue( Node, memInfo, memInfo.DataType.facets[(int)value + 1].stringValue );
				else
					throw new IndexOutOfRangeException();
				
			}
			
		}

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
			
				return XmlTreeOperations.CastToString( Node, memInfo );
			}
			
			set
			{
				Altova.TypeInfo.MemberInfo memInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_MethodOfValuationType_altova_unnamed];
				XmlTreeOperations.SetValue( Node, memInfo, value );			
			}
			
		}

		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("MethodOfValuation", ""));
		}

		internal new class Enumerator : EnumeratorBase
		{
			public Enumerator(System.Collections.IEnumerator inner) : base(inner)
			{
			}

			public override object Current
			{
				get
				{
					return new MethodOfValuationType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
