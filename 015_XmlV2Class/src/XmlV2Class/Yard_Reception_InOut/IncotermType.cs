namespace XmlV2Class.Yard_Reception_InOut {
	using System;

	/// <summary>
	/// Represents the &lt;Incoterm&gt; (local element declaration) element.
	/// </summary>
	public class IncotermType : Altova.Xml.TypeBase {
		/// <summary> Gets the <see cref="Altova.Xml.Meta.ComplexType"/> for this type. </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_IncotermType]); }
		}

		#region Constructors

		/// <summary> Creates a new <see cref="IncotermType"/> node. </summary>
		/// <param name="init">Underlying node</param>
		public IncotermType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		#endregion //Constructors

		#region Member Instantiation

		/// <summary> Creates an instance of each member defined by this class (for which members are defined), and initializes it. </summary>
		private void instantiateMembers() {
		}
		#endregion // Member Instantiation

		/// <summary> Availability of enumerated values 
		/// via EnumerationValue property </summary>
		public enum EnumValues
		{
			eCFR = 0,
			eCIF = 1,
			eCIP = 2,
			eCOL = 3,
			eCPT = 4,
			eDAF = 5,
			eDAP = 6,
			eDAT = 7,
			eDDP = 8,
			eDDU = 9,
			eDEQ = 10,
			eDES = 11,
			eEXW = 12,
			eFAS = 13,
			eFCA = 14,
			eFOB = 15,
			eN_A = 16,
			ePPA = 17,
			ePPD = 18,
			Invalid = -1  // Invalid 
		}

		/// <summary>
		/// Gets or sets the value of the node as an enumerated value (see eCFR).
		/// </summary>
		public IncotermType.EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				return (IncotermType.EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi),
					1,
					19
					);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				if ((int)value < 0 || (int)value >= 19) throw new System.IndexOutOfRangeException();
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, 
					mi.DataType.facets[((int)value) + 1].stringValue
				);
			}
		}


		/// <summary>
		/// Gets or sets the value of the node as a string.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_IncotermType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>Adds a new attribute "xsi:type" and sets it to its default value.</summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("Incoterm"));
		}


		#region Iterator Type

		/// <summary>
		/// An iterator used to iterate over a collection of <see cref="IncotermType"/> items.
		/// </summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Gets the item at the current position of the iterator.
			/// </summary>
			public override object Current {
				get { return new IncotermType((System.Xml.XmlNode) InnerCurrent); }
			}
		}
		#endregion //Iterator Type

	} // IncotermType
} // XmlV2Class.Yard_Reception_InOut
