#pragma warning disable 1591

namespace XmlV2Class.InventoryAdjustment
{
	// XmlSpyConsole.EXE.8
	using System.Xml;

	/// <summary>
	/// Provides strongly typed access to an element of type 'NeighborhoodType'.
	/// The XML schema fragment that defines NeighborhoodType.
	/// <xs:simpleType name="NeighborhoodType">
	///   <xs:restriction base="xs:string">
	///     <xs:length value="35"/>
	///   </xs:restriction>
	/// </xs:simpleType>
	/// </summary>
	public class NeighborhoodType : Altova.Xml.TypeBase
	{
		new public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				return new Altova.Xml.Meta.SimpleType(InventoryAdjustment_TypeInfo.binder.Types[InventoryAdjustment_TypeInfo._altova_ti_altova_NeighborhoodType]);
			}
		}

		#region Constructors and Destructors

		/// <summary>
		/// Initializes a new instance of the NeighborhoodType class.
		/// </summary>
		public NeighborhoodType(System.Xml.XmlNode init) : base (init)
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
