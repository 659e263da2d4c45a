namespace XmlV2Class.Yard_Reception_InOut {

	/// <summary>
	/// Represents the &lt;CompanyName&gt; element.
	/// </summary>
	public class CompanyNameType2 : Altova.Xml.TypeBase {
		/// <summary> Gets the <see cref="Altova.Xml.Meta.SimpleType"/> for this type. </summary>
		public static new Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Yard_Reception_InOut_TypeInfo.binder.Types[Yard_Reception_InOut_TypeInfo._altova_ti_altova_CompanyNameType2]); }
		}

		#region Constructors

		/// <summary> Creates a new <see cref="CompanyNameType2"/> node. </summary>
		/// <param name="init">Underlying node</param>
		public CompanyNameType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}
		#endregion //Constructors

		#region Member Instantiation

		/// <summary> Creates an instance of each member defined by this class (for which members are defined), and initializes it. </summary>
		private void instantiateMembers() {
		}
		#endregion // Member Instantiation
	} // CompanyNameType2
} // XmlV2Class.Yard_Reception_InOut
