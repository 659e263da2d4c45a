namespace XmlV2Class.Yard_Reception_InOut {
	using System;

	/// <summary>
	/// Represents the &lt;TransportType&gt; (local element declaration) element.
	/// </summary>
	public class TransportTypeType : Altova.Xml.TypeBase {
		/// <summary> Gets the <see cref="Altova.Xml.Meta.ComplexType"/> for this type. </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_TransportTypeType]); }
		}

		#region Constructors

		/// <summary> Creates a new <see cref="TransportTypeType"/> node. </summary>
		/// <param name="init">Underlying node</param>
		public TransportTypeType(System.Xml.XmlNode init) : base(init) {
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
			eAIR = 0,
			eSEA = 1,
			eTRUCK = 2,
			eRAILROADER = 3,
			eRAILROADER_OF_DOUBLE_RAMMER = 4,
			eOTHERS = 5,
			eMAIL = 6,
			eMULTIMODAL = 7,
			eWAGON__RAILROADER = 8,
			ePIPE = 9,
			eCABLES = 10,
			ePIPELINES = 11,
			eUNDECLARED = 12,
			Invalid = -1  // Invalid 
		}

		/// <summary>
		/// Gets or sets the value of the node as an enumerated value (see eAIR).
		/// </summary>
		public TransportTypeType.EnumValues EnumerationValue {
			get {
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				return (TransportTypeType.EnumValues) GetEnumerationIndex(mi, Altova.Xml.XmlTreeOperations.CastToString(Node, mi),
					1,
					13
					);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				if ((int)value < 0 || (int)value >= 13) throw new System.IndexOutOfRangeException();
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
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_TransportTypeType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}

		/// <summary>Adds a new attribute "xsi:type" and sets it to its default value.</summary>
		public void SetXsiType() {
			Altova.Xml.XmlTreeOperations.SetAttribute(Node, "xsi:type", "http://www.w3.org/2001/XMLSchema-instance", new System.Xml.XmlQualifiedName("TransportType"));
		}


		#region Iterator Type

		/// <summary>
		/// An iterator used to iterate over a collection of <see cref="TransportTypeType"/> items.
		/// </summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Gets the item at the current position of the iterator.
			/// </summary>
			public override object Current {
				get { return new TransportTypeType((System.Xml.XmlNode) InnerCurrent); }
			}
		}
		#endregion //Iterator Type

	} // TransportTypeType
} // XmlV2Class.Yard_Reception_InOut
