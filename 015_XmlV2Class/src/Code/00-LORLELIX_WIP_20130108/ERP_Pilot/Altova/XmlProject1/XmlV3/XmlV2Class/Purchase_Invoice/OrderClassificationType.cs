/*
 * Wraps an XmlNode whose text is limited to two enumeration facets, giving the raw string through
 * Value and a typed view through EnumerationValue, both resolved against the same member entry in
 * Purchase_Invoice_TypeInfo.binder. SetXsiType marks the element with an explicit xsi:type, and
 * the nested Enumerator wraps each node of an inner non-generic enumeration.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Purchase_Invoice
{
	public class OrderClassificationType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			// Hides the base StaticInfo with new and builds a new ComplexType from the binder's
			// type table on each read.
			get { return new Altova.Xml.Meta.ComplexType(Purchase_Invoice_TypeInfo.binder.Types[Purchase_Invoice_TypeInfo._altova_ti_altova_OrderClassificationType]); }
		}

		#region Constructors and Init methods

		/// <summary>
		/// The node reaches the base class before instantiateMembers runs, and that method is empty
		/// because this type binds no child elements or attributes.
		/// </summary>
		public OrderClassificationType(XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		private void instantiateMembers()
		{
		}

		#endregion // Constructors and Init methods

		#region Element accessors

		#endregion // Element accessors
		
		
		#region Attribute accessors

		#endregion // Attribute accessors


		#region Content accessors (for element content or text content)

		#endregion // Content accessors (for element content or text content)

		#region Enumeration values

		/// <summary>
		/// Member order must follow the facet order in the type metadata, because the setter uses
		/// the numeric value as a facet index; Invalid is -1, so it cannot coincide with any index.
		/// </summary>
		public enum EnumValues
		{
			eM,
			eS,
			Invalid = -1
		}

		public EnumValues EnumerationValue
		{
			get
			{
				Altova.TypeInfo.MemberInfo m = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				// The arguments 0 and 2 span the two named members, eM at 0 and eS at 1, and a
				// result of -1 casts to Invalid.
				return (EnumValues)GetEnumerationIndex(m, Altova.Xml.XmlTreeOperations.CastToString(Node, m), 0, 2);
			}
			set
			{
				Altova.TypeInfo.MemberInfo m = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				// Only eM and eS pass this check; Invalid or any other cast integer throws
				// IndexOutOfRangeException before the node is touched. For example, eS writes
				// facets[1].stringValue into the node.
				if (value >= EnumValues.eM && value <= EnumValues.eS)
					Altova.Xml.XmlTreeOperations.SetValue(Node, m, m.DataType.facets[(int)value].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		#endregion // Enumeration values
		


		/// Value property
		public string Value
		{
			get
			{
				// Unlike the EnumerationValue setter, this accessor writes any string without the
				// eM to eS range check.
				Altova.TypeInfo.MemberInfo m = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, m);
			}
			set
			{
				Altova.TypeInfo.MemberInfo m = Purchase_Invoice_TypeInfo.binder.Members[Purchase_Invoice_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, m, value);
			}
		}

		#region Type cast methods for derived types (xsi:type)
		public void SetXsiType()
		{
			// Adds the xsi:type attribute in the XML Schema instance namespace, with the name
			// OrderClassification in no namespace as its value.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("OrderClassification",""));
		}
		#endregion // Type cast methods for derived types (xsi:type)

		internal class Enumerator : EnumeratorBase
		{
			public Enumerator(IEnumerator inner) : base(inner)
			{
			}

			public override Object Current
			{
				get
				{
					// Each read of Current creates a new wrapper; an inner item that is not an
					// XmlNode makes the cast throw InvalidCastException.
					return new OrderClassificationType((XmlNode)InnerCurrent);
				}
			}
		}
	}

}
