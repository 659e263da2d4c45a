/*
 * Wraps an XML node as a simple type with nine enumerated location codes and a descriptor from the
 * shared binder.
 */
using Altova.Xml;


namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class LocationType : Altova.Xml.TypeBase
	{
		public LocationType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }


public static Altova.Xml.Meta.SimpleType StaticInfo
{
    get
    {
        return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_LocationType]);
    }
}



    	private void instantiateMembers()
    	{
    	}



		/// <summary>
		/// Ordinals 0 to 8 follow declaration order; Invalid at -1 lies outside them.
		/// </summary>
		public enum EnumValues { eFOR = 0, eCOM = 1, eWDC = 2, eCBW = 3, eMIX = 4, eTCL = 5, eCLI = 6, eSUP = 7, eCUS = 8, Invalid = -1 };



	}
}
