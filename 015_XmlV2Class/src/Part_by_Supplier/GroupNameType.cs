namespace XmlV2Class.Part_by_Supplier {
	using global::System;
	using global::System.Xml;
	using global::System.Collections;
	using global::System.Text;
	using global::System.Runtime.InteropServices;
	using global::Altova.Xml;
	using global::Altova;
	////////////////////////////////////////////////////////////////////////
	///<summary>Represents a global simpleType.</summary>
	public class GroupNameType2 : Altova.Xml.TypeBase {
		// Static helper for meta data
		///<summary>Holds simple type meta data for class GroupNameType2.</summary>
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get { return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_GroupNameType2]); }
		}

		// Constructor
		///<summary>Creates a new GroupNameType2 wrapper for the supplied XmlNode.</summary>
		public GroupNameType2(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		// Instantiate members
		private void instantiateMembers() {
		}
	}
}
