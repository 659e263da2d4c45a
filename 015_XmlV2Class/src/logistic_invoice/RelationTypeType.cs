/*
 * Wraps one XmlNode with string content and offers two views of it: Value reads and writes the raw
 * string, and EnumerationValue converts between that string and EnumValues by position in the
 * member's facet list, shifted by one. SetXsiType adds an xsi:type attribute naming RelationType,
 * and the nested Enumerator wraps each node from an inner enumeration in a new instance.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using Altova;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Logistic_Invoice
{
	public class RelationTypeType : Altova.Xml.TypeBase
	{
		public RelationTypeType(System.Xml.XmlNode init) : base(init)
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
				return new Altova.Xml.Meta.ComplexType(Logistic_Invoice_TypeInfo.binder.Types[Logistic_Invoice_TypeInfo._altova_ti_altova_RelationTypeType]);
			}
		}

		/// <summary>
		/// eCLIENT is 0 and eSUPPLIER is 1 by declaration order, and that order decides which facet
		/// string each one writes.
		/// </summary>
		public enum EnumValues
		{
			eCLIENT,
			eSUPPLIER,
			Invalid = -1
		}

		public RelationTypeType.EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo memInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				
				// The 1 and 2 passed here match the setter's one-place facet shift and its upper
				// bound.
				return (RelationTypeType.EnumValues)GetEnumerationIndex( memInfo, XmlTreeOperations.CastToString( Node, memInfo ), 1, 2);
			}
			
			set
			{
				Altova.TypeInfo.MemberInfo memInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				// Example: eSUPPLIER is 1, so facets[2] is written; Invalid (-1), or any int of 2
				// or more cast to the enum, throws IndexOutOfRangeException and leaves the node
				// unchanged.
				if (value >= 0 && (int)value < 2)
					XmlTreeOperations.SetValue( Node, memInfo, memInfo.DataType.facets[(int)value + 1].stringValue );
				else
					throw new IndexOutOfRangeException();
				
			}
			
		}

		public string Value
		{
			get
			{
				Altova.TypeInfo.MemberInfo memInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
			
				return XmlTreeOperations.CastToString( Node, memInfo );
			}
			
			set
			{
				Altova.TypeInfo.MemberInfo memInfo = Logistic_Invoice_TypeInfo.binder.Members[Logistic_Invoice_TypeInfo._altova_mi_altova_RelationTypeType_altova_unnamed];
				XmlTreeOperations.SetValue( Node, memInfo, value );			
			}
			
		}

		public void SetXsiType()
		{
			XmlTreeOperations.SetAttribute( Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("RelationType", ""));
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
					return new RelationTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
	}
}
