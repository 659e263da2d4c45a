/*
 * Wraps an XML node as a simple type with two enumerated values and a descriptor from the shared
 * binder.
 */
using Altova.Xml;


namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class ItemType : Altova.Xml.TypeBase
	{
		public ItemType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }


public static Altova.Xml.Meta.SimpleType StaticInfo
{
    get
    {
        return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_ItemType]);
    }
}



    	private void instantiateMembers()
    	{
    	}



		/// <summary>
		/// eP = 0 and eM = 1 are the only valid ordinals.
		/// </summary>
		public enum EnumValues { eP = 0, eM = 1, Invalid = -1 };



	}
}
