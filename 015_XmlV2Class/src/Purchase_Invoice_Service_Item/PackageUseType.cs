/*
 * Wraps an XML node holding a value of the simple schema type PackageUseType, with StaticInfo
 * fetching its metadata from the shared binder table by index.
 */
namespace XmlV2Class.Purchase_Invoice_Service_Item
{
	using Altova.Xml;
	using Altova.Types;
	using Altova.TypeInfo;
	


	/// <summary>
	/// Generated from simple schema type "PackageUseType"
	/// </summary>
	public class PackageUseType : Altova.Xml.TypeBase
	{
	
		public static new Altova.Xml.Meta.SimpleType StaticInfo 
		{ 
			get 
			{
				return new Altova.Xml.Meta.SimpleType((Purchase_Invoice_Service_Item.Purchase_Invoice_Service_Item_TypeInfo.binder.Types[(int)(Purchase_Invoice_Service_Item.Purchase_Invoice_Service_Item_TypeInfo._altova_ti_altova_PackageUseType)]));
			} 
		}
		
		
		public PackageUseType(System.Xml.XmlNode init): base(init)
		{
			instantiateMembers();
		}
		
		/// <summary>
		/// Empty because this type declares no attribute or element accessors to create.
		/// </summary>
		private void instantiateMembers()
		{
		}
		
		public enum EnumValues
		{
			eRESUABLE,
			eDISPOSABLE,
			/// <summary>
			/// Set explicitly to -1 so it cannot collide with the other members, which take 0 and 1
			/// by default.
			/// </summary>
			Invalid = -1
		}
	}
}
