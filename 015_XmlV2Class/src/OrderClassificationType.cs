/*
 * Wraps an XmlNode whose text is limited to a two-value enumeration and offers it both as
 * EnumValues and as raw text. Both views fetch the same unnamed member metadata from the shared
 * binder and go through XmlTreeOperations, so a value set through one is seen through the other;
 * SetXsiType can mark the node with an explicit xsi:type.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Model_by_Customer
{
	public class OrderClassificationType : Altova.Xml.TypeBase {
		#region Static Methods

		/// <summary>
		/// Builds a new ComplexType wrapper on every get around this type's binder entry.
		/// </summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo { get { return new Altova.Xml.Meta.ComplexType( Model_by_Customer_TypeInfo.binder.Types[Model_by_Customer_TypeInfo._altova_ti_altova_OrderClassificationType] ); } }

		#endregion
		#region Constructors

		public OrderClassificationType( XmlNode init ) : base ( init )
		{	instantiateMembers();
		}

		private void instantiateMembers()
		{	
		}
		#endregion //Constructors

		#region Value/Content

		public  OrderClassificationType.EnumValues EnumerationValue
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed]; 
				// The bounds 0 and 2 cover exactly the indices of eM and eS, and the returned
				// index is cast straight to EnumValues.
				return (OrderClassificationType.EnumValues)GetEnumerationIndex( mi, Altova.Xml.XmlTreeOperations.CastToString( Node, mi ) , 0, 2 );
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed];
				// A value outside 0 to 1, such as Invalid (-1) or a cast like (EnumValues)5,
				// throws IndexOutOfRangeException before the node is changed; eS (1) instead
				// writes the string value of facet 1 into the node.
				if ((int)value >= 0 && (int)value < 2)
					Altova.Xml.XmlTreeOperations.SetValue( Node, mi, mi.DataType.facets[(int)value].stringValue);
				else throw new System.IndexOutOfRangeException();
			}
		}
		public enum EnumValues
		{
			eM = 0,
			eS = 1,
			
			Invalid = -1		// invalid enumeration value
		}

		/// <summary>
		/// Reads and writes the same member as plain text, without the range check that the
		/// EnumerationValue setter applies.
		/// </summary>
		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed]; 
				return Altova.Xml.XmlTreeOperations.CastToString( Node, mi );
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Model_by_Customer_TypeInfo.binder.Members[Model_by_Customer_TypeInfo._altova_mi_altova_OrderClassificationType_altova_unnamed]; 
				Altova.Xml.XmlTreeOperations.SetValue( Node, mi, value );
			}
		}

		internal class Enumerator : Altova.Xml.TypeBase.EnumeratorBase {
			public Enumerator( System.Collections.IEnumerator inner )
				: base( inner ) {}

			public override object Current {
				// Casts the inner item to XmlNode and wraps it in a new OrderClassificationType on
				// each read; any other item type throws InvalidCastException.
				get { return new OrderClassificationType( (XmlNode) InnerCurrent ); } 
			}
		}
		#endregion //Value/Content


		public void SetXsiType()
		{	
			// Writes xsi:type in the XML Schema instance namespace with the name
			// OrderClassification in the empty namespace.
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("OrderClassification", ""));
		}
	}	// OrderClassificationType 

} // namespace XmlV2Class.Model_by_Customer
