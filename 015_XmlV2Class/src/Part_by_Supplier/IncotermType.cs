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
	public class IncotermType : Altova.Xml.TypeBase {
		// Static helper for meta data
		///<summary>Holds complex type meta data for class IncotermType.</summary>
		public static Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_IncotermType]); }
		}

		// Constructor
		///<summary>Creates a new IncotermType wrapper for the supplied XmlNode.</summary>
		public IncotermType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		// Instantiate members
		private void instantiateMembers() {
		}
		
		#region Methods for enumerated element content member 'EnumerationValue'

		///<summary>Gets the value of the 'EnumerationValue' element content on the XML object.</summary>
		///<returns>The value of the 'EnumerationValue' element content, as an IncotermType.EnumValues</returns>
		public EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				return (EnumValues)Altova.Xml.TypeBase.GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi), 1, 19);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				if((int) value >= 0 && (int) value < 19)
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
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Part_by_Supplier_TypeInfo.binder.Members[Part_by_Supplier_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}
		#endregion
		#region Assign element for forced type assignment for element 'Incoterm'.

		///<summary>Sets the @xsi:type attribute on the element to 'Incoterm'.</summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new XmlQualifiedName("Incoterm", ""));
		}

		#endregion
		#region Enumerator for class IncotermType.

		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {
			}
			public override object Current {
				get {
					return new IncotermType((System.Xml.XmlNode)InnerCurrent);
				}
			}
		}
		#endregion

		// The enum values
		///<summary>Defines the enumeration values for IncotermType.EnumerationValue</summary>
		public enum EnumValues {
			///<summary>Enum value for IncotermType.EnumerationValue, for XML value 'CFR'.</summary>
			eCFR,
			///<summary>Enum value for IncotermType.EnumerationValue, for XML value 'CIF'.</summary>
			eCIF,
			///<summary>Enum value for IncotermType.EnumerationValue, for XML value 'CIP'.</summary>
			eCIP,
			///<summary>Enum value for IncotermType.EnumerationValue, for XML value 'COL'.</summary>
			eCOL,
			///<summary>Enum value for IncotermType.EnumerationValue, for XML value 'CPT'.</summary>
			eCPT,
			///<summary>Enum value for IncotermType.EnumerationValue, for XML value 'DAF'.</summary>
			eDAF,
			///<summary>Enum value for IncotermType.EnumerationValue, for XML value 'DAP'.</summary>
			eDAP,
			///<summary>Enum value for IncotermType.EnumerationValue, for XML value 'DAT'.</summary>
			eDAT,
			///<summary>Enum value for IncotermType.EnumerationValue, for XML value 'DDP'.</summary>
			eDDP,
			///<summary>Enum value for IncotermType.EnumerationValue, for XML value 'DDU'.</summary>
			eDDU,
			///<summary>Enum value for IncotermType.EnumerationValue, for XML value 'DEQ'.</summary>
			eDEQ,
			///<summary>Enum value for IncotermType.EnumerationValue, for XML value 'DES'.</summary>
			eDES,
			///<summary>Enum value for IncotermType.EnumerationValue, for XML value 'EXW'.</summary>
			eEXW,
			///<summary>Enum value for IncotermType.EnumerationValue, for XML value 'FAS'.</summary>
			eFAS,
			///<summary>Enum value for IncotermType.EnumerationValue, for XML value 'FCA'.</summary>
			eFCA,
			///<summary>Enum value for IncotermType.EnumerationValue, for XML value 'FOB'.</summary>
			eFOB,
			///<summary>Enum value for IncotermType.EnumerationValue, for XML value 'N/A'.</summary>
			eN_A,
			///<summary>Enum value for IncotermType.EnumerationValue, for XML value 'PPA'.</summary>
			ePPA,
			///<summary>Enum value for IncotermType.EnumerationValue, for XML value 'PPD'.</summary>
			ePPD,
			///<summary>Enum value for IncotermType.EnumerationValue, for invalid enumeration values.</summary>
			Invalid = -1
		}

	}
}
