namespace XmlV2Class.Yard_Reception_InOut {

	/// <summary>
	/// Represents the &lt;Address&gt; element.
	/// </summary>
	public class AddressType : Altova.Xml.TypeBase {
		/// <summary> Gets the <see cref="Altova.Xml.Meta.ComplexType"/> for this type. </summary>
		public static new Altova.Xml.Meta.ComplexType StaticInfo {
			get { return new Altova.Xml.Meta.ComplexType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_AddressType]); }
		}

		#region Constructors

		/// <summary> Creates a new <see cref="AddressType"/> node. </summary>
		/// <param name="init">Underlying node</param>
		public AddressType(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		#endregion //Constructors

		#region Member Instantiation

		/// <summary> Creates an instance of each member defined by this class (for which members are defined), and initializes it. </summary>
		private void instantiateMembers() {
		}
		#endregion // Member Instantiation
		/// <summary>
		/// Gets or sets the value of the node as a string.
		/// </summary>
		public string Value {
			get {
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				return Altova.Xml.XmlTreeOperations.CastToString(Node, mi);
			}
			set {
				Altova.TypeInfo.MemberInfo mi = Yard_Reception_InOut_TypeInfo.binder.Members[Yard_Reception_InOut_TypeInfo._altova_mi_altova_AddressType_altova_unnamed];
				Altova.Xml.XmlTreeOperations.SetValue(Node, mi, value);
			}
		}



		#region Iterator Type

		/// <summary>
		/// An iterator used to iterate over a collection of <see cref="AddressType"/> items.
		/// </summary>
		internal class Enumerator : EnumeratorBase {
			public Enumerator(System.Collections.IEnumerator inner) : base(inner) {}
			/// <summary>
			/// Gets the item at the current position of the iterator.
			/// </summary>
			public override object Current {
				get { return new AddressType((System.Xml.XmlNode) InnerCurrent); }
			}
		}
		#endregion //Iterator Type

	} // AddressType
} // XmlV2Class.Yard_Reception_InOut
