#pragma warning disable 1591

namespace XmlV2Class.InventoryAdjustment
{
	// XmlSpyConsole.EXE.8
	using System.Xml;

	/// <summary>
	/// Provides strongly typed access to an element of type 'StreetType'.
	/// The XML schema fragment that defines StreetType.
	/// <xs:simpleType name="StreetType">
	///   <xs:restriction base="xs:string">
	///     <xs:length value="50"/>
	///   </xs:restriction>
	/// </xs:simpleType>
	/// </summary>
	public class StreetType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_StreetType]);
			}
		}

		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the StreetType class.
		/// </summary>
		public StreetType(System.Xml.XmlNode init) : base (init)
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
