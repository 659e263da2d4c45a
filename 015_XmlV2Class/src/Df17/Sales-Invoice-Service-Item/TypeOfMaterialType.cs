/*
 * Wraps an XmlNode holding a string restricted to six allowed values, exposing it both as raw text
 * through Value and as an EnumValues member through EnumerationValue. The typed view treats each
 * enum position as an index into the member's facet list, so the enum, the facets and the range
 * checks must stay aligned. SetXsiType stamps an explicit xsi:type on the node, and the nested
 * enumerator wraps each node of an inner sequence.
 */
using System;
using System.Xml;
using Altova.Xml;

namespace XmlV2Class.Sales_Invoice_Service_Item
{
	public class TypeOfMaterialType : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.ComplexType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.ComplexType(Sales_Invoice_Service_Item_TypeInfo.binder.Types[Sales_Invoice_Service_Item_TypeInfo._altova_ti_altova_TypeOfMaterialType]);
			}
		}
		#region Constructors
		public TypeOfMaterialType(XmlNode init) : base(init) { instantiateMembers(); }
		#endregion // Constructors
		
		void instantiateMembers()
		{
		}
		
		/// <summary>
		/// Implicit values run from eFERT = 0 to eZROH = 5 in declaration order; these numbers are
		/// used directly as facet indexes. Invalid is -1 and is rejected by the setter.
		/// </summary>
		public enum EnumValues {
			eFERT,
			eHALB,
			eZERS,
			eZFHM,
			eZHIB,
			eZROH,
			Invalid = -1	        
		}
		
		public EnumValues EnumerationValue
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// The range 0 to 6 covers exactly the six real members; adding a value means
				// updating this bound, the setter's check and the enum together.
				return (EnumValues) TypeBase.GetEnumerationIndex(mi, XmlTreeOperations.CastToString(Node, mi), 0, 6);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				// For example eZHIB (4) passes and writes facets[4].stringValue, while Invalid
				// (-1) or an integer such as 6 cast to the enum throws IndexOutOfRangeException
				// before anything is written to the node.
				if ((int) value >= 0 && (int) value < 6)
					XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int) (value)].stringValue);
				else
					throw new System.IndexOutOfRangeException();
			}
		}

		public string Value
		{
			get {
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				return XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Sales_Invoice_Service_Item_TypeInfo.binder.Members[Sales_Invoice_Service_Item_TypeInfo._altova_mi_altova_TypeOfMaterialType_altova_unnamed];
				XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		
		public void SetXsiType()
		{
			// The type name is given with an empty namespace, so the attribute carries an
			// unqualified name.
			XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("TypeOfMaterial", ""));
		}

		internal new class Enumerator : Altova.Xml.EnumeratorBase
		{
			#region Constructors
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			#endregion // Constructors
			
			public override object Current
			{
				get
				{
					// Current builds a new wrapper on each read; an item that is not an XmlNode
					// makes the cast throw InvalidCastException.
					return new TypeOfMaterialType((XmlNode) InnerCurrent);
				}
			}
		}
	}
}
