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
	public class ToleranceType3 : Altova.Xml.TypeBase {
		// Static helper for meta data
		///<summary>Holds complex type meta data for class ToleranceType3.</summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ToleranceType3]); }
		}

		// Constructor
		///<summary>Creates a new ToleranceType3 wrapper for the supplied XmlNode.</summary>
		public ToleranceType3(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		// Instantiate members
		private void instantiateMembers() {
		}
		
		#region Methods for content member 'Value'
		
		///<summary>Gets the value of the 'Value' element content on the XML object.</summary>
		///<returns>The value of the 'Value' element content, as a decimal</returns>
		public decimal Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToDecimal(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_ToleranceType3_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion
		#region Enumerator for class ToleranceType3.

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new ToleranceType3((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		#endregion

	}
	////////////////////////////////////////////////////////////////////////
	///<summary>Represents a global simpleType.</summary>
	public class ToleranceType4 : Altova.Xml.TypeBase {
		// Static helper for meta data
		///<summary>Holds simple type meta data for class ToleranceType4.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_ToleranceType4]); }
		}

		// Constructor
		///<summary>Creates a new ToleranceType4 wrapper for the supplied XmlNode.</summary>
		public ToleranceType4(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		// Instantiate members
		private void instantiateMembers() {
		}
	}
}
