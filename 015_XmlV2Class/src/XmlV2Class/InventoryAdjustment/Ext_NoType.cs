#pragma warning disable 1591

namespace XmlV2Class.InventoryAdjustment
{
	// XmlSpyConsole.EXE.8
	using System.Xml;

	/// <summary>
	/// Provides strongly typed access to an element of type 'Ext_NoType'.
	/// The XML schema fragment that defines Ext_NoType.
	/// <xs:simpleType name="Ext_NoType">
	///   <xs:annotation>
	///     <xs:documentation>External number. Examples: PO, REQ etc.</xs:documentation>
	///   </xs:annotation>
	///   <xs:restriction base="xs:string">
	///     <xs:maxLength value="20"/>
	///   </xs:restriction>
	/// </xs:simpleType>
	/// </summary>
	public class Ext_NoType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_Ext_NoType]);
			}
		}

		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the Ext_NoType class.
		/// </summary>
		public Ext_NoType(System.Xml.XmlNode init) : base (init)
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
