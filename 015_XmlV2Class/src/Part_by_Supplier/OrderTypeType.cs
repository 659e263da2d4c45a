namespace XmlV2Class.Part_by_Supplier {
	using global::System;
	using global::System.Xml;
	using global::System.Collections;
	using global::System.Text;
	using global::System.Runtime.InteropServices;
	using global::Altova.Xml;
	using global::Altova;
	////////////////////////////////////////////////////////////////////////
	///<summary>Represents a global complexType.</summary>
	public class OrderTypeType : Altova.Xml.TypeBase {
		// Static helper for meta data
		///<summary>Holds complex type meta data for class OrderTypeType.</summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_OrderTypeType]); }
		}

		// Constructor
		///<summary>Creates a new OrderTypeType wrapper for the supplied XmlNode.</summary>
		public OrderTypeType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		// Instantiate members
		private void instantiateMembers() {
		}
		
		#region Methods for enumerated element content member 'EnumerationValue'

		///<summary>Gets the value of the 'EnumerationValue' element content on the XML object.</summary>
		///<returns>The value of the 'EnumerationValue' element content, as an OrderTypeType.EnumValues</returns>
		public EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				return (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1, 2);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				if((int) value >= 0 && (int) value < 2)
					Altova.Xml.XmlTreeOperations.SetValue(Node, mi, mi.DataType.facets[(int) value + 1].stringValue);
				else
					throw new IndexOutOfRangeException();
			}
		}
		#endregion
		#region Methods for content member 'Value'
		
		///<summary>Gets the value of the 'Value' element content on the XML object.</summary>
		///<returns>The value of the 'Value' element content, as a string</returns>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_OrderTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion
		#region Assign element for forced type assignment for element 'OrderType'.

		///<summary>Sets the @xsi:type attribute on the element to 'OrderType'.</summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("OrderType", ""));
		}

		#endregion
		#region Enumerator for class OrderTypeType.

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new OrderTypeType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		#endregion

		// The enum values
		///<summary>Defines the enumeration values for OrderTypeType.EnumerationValue</summary>
		public enum EnumValues {
			///<summary>Enum value for OrderTypeType.EnumerationValue, for XML value 'Open'.</summary>
			eOpen,
			///<summary>Enum value for OrderTypeType.EnumerationValue, for XML value 'Closed'.</summary>
			eClosed,
			///<summary>Enum value for OrderTypeType.EnumerationValue, for invalid enumeration values.</summary>
			Invalid = -1
		}

	}
}
