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
	public class WarehouseNumberType : Altova.Xml.TypeBase {
		// Static helper for meta data
		///<summary>Holds complex type meta data for class WarehouseNumberType.</summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_WarehouseNumberType]); }
		}

		// Constructor
		///<summary>Creates a new WarehouseNumberType wrapper for the supplied XmlNode.</summary>
		public WarehouseNumberType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		// Instantiate members
		private void instantiateMembers() {
		}
		
		#region Methods for content member 'Value'
		
		///<summary>Gets the value of the 'Value' element content on the XML object.</summary>
		///<returns>The value of the 'Value' element content, as a string</returns>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_WarehouseNumberType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion
		#region Enumerator for class WarehouseNumberType.

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new WarehouseNumberType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		#endregion

	}
	////////////////////////////////////////////////////////////////////////
	///<summary>Represents a global simpleType.</summary>
	public class WarehouseNumberType2 : Altova.Xml.TypeBase {
		// Static helper for meta data
		///<summary>Holds simple type meta data for class WarehouseNumberType2.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_WarehouseNumberType2]); }
		}

		// Constructor
		///<summary>Creates a new WarehouseNumberType2 wrapper for the supplied XmlNode.</summary>
		public WarehouseNumberType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		// Instantiate members
		private void instantiateMembers() {
		}
	}
}
