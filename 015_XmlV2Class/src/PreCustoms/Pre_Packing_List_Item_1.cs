/*
 * Wraps an XML node for a simple type and offers its schema metadata and an enumeration of its
 * permitted values.
 */
using System.Xml;

namespace XmlV2Class.Pre_Packing_List_Item
{
	/// <summary>
	/// XmlTypeLocalType_PackageUseTypeHolder acts as a holder for the PackageUseType type.
	/// </summary>
	public class PackageUseType : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
				// Each read builds a fresh descriptor from the shared binder's type table.
				return new Altova.Xml.Meta.SimpleType(Pre_Packing_List_Item_TypeInfo.binder.Types[Pre_Packing_List_Item_TypeInfo._altova_ti_altova_PackageUseType]);
			}
		}

		
		public PackageUseType(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}

		void instantiateMembers()
		{
		}

		/// <summary>
		/// eRESUABLE is 0 and eDISPOSABLE is 1, while Invalid is pinned at -1 so it never matches
		/// either of them.
		/// </summary>
		public enum EnumValues
		{
			eRESUABLE,
			eDISPOSABLE
			, Invalid = -1
		}
		
	}
}
