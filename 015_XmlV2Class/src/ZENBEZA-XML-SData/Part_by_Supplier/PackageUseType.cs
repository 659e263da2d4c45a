/*
 * Wraps an XML node as a typed simple value whose permitted values are listed in a nested
 * enumeration, with schema metadata fetched from a shared type table.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;

namespace XmlV2Class.Part_by_Supplier
{
	#region Enumeration holder class for PackageUseType
	#endregion // Enumeration holder class for PackageUseType

	public class PackageUseType : Altova.Xml.TypeBase
	{
		#region Static functions
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {
				// Builds a new metadata wrapper on each access, looked up by this type's index in
				// the binder's type table.
				return new Altova.Xml.Meta.SimpleType(Part_by_Supplier_TypeInfo.binder.Types[Part_by_Supplier_TypeInfo._altova_ti_altova_PackageUseType]); }
		}
		#endregion // StaticInfo for PackageUseType

		#region Constructors
		public PackageUseType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		#endregion // Constructors


		#region Class member declarations and accessors
		#region Enumeration for inner type PackageUseType
		public enum EnumValues
		{
			eRESUABLE = 0,
			eDISPOSABLE = 1,
			/// <summary>
			/// Negative sentinel kept apart from the real values, which run from 0 to 1.
			/// </summary>
			Invalid = -1,
		};
		#endregion // Enumeration for inner type PackageUseType

		#endregion // Class member declarations and accessors

		#region Private functions
		private void instantiateMembers()
		{
		}
		#endregion // Private functions

	} // PackageUseType
} // Part_by_Supplier
