#pragma warning disable 1591

namespace XmlV2Class.InventoryAdjustment
{
	// XmlSpyConsole.EXE.8
	using System.Xml;

	/// <summary>
	/// Provides strongly typed access to an element of type 'Int_NoType'.
	/// The XML schema fragment that defines Int_NoType.
	/// <xs:simpleType name="Int_NoType">
	///   <xs:annotation>
	///     <xs:documentation>Internal number, e.g. PQU, IRN, DXX, RRE.</xs:documentation>
	///   </xs:annotation>
	///   <xs:restriction base="xs:string">
	///     <xs:minLength value="3"/>
	///     <xs:maxLength value="20"/>
	///   </xs:restriction>
	/// </xs:simpleType>
	/// </summary>
	public class Int_NoType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_Int_NoType]);
			}
		}

		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the Int_NoType class.
		/// </summary>
		public Int_NoType(System.Xml.XmlNode init) : base (init)
		{
			instantiateMembers();
		}

		#endregion // Constructors and Destructors

		private void instantiateMembers()
		{
		}
	}

}
#pragma warning restore 1591
