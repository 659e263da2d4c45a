/*
 * Wraps an XML node as a simple type with nine enumerated values and a descriptor from the shared
 * binder.
 */
using Altova.Xml;


namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class GoodsDestination : Altova.Xml.TypeBase
	{
		public GoodsDestination(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }


public static Altova.Xml.Meta.SimpleType StaticInfo
{
    get
    {
        return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_GoodsDestination]);
    }
}



    	private void instantiateMembers()
    	{
    	}



		/// <summary>
		/// The names skip e4, so from e5 onward the ordinal lags the name: e5 = 3 and e10 = 8.
		/// </summary>
		public enum EnumValues { e1 = 0, e2 = 1, e3 = 2, e5 = 3, e6 = 4, e7 = 5, e8 = 6, e9 = 7, e10 = 8, Invalid = -1 };



	}
}
