/*
 * Wraps an XML node as a simple type with seven lettered enumerated values and a descriptor from
 * the shared binder.
 */
using Altova.Xml;


namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class CriteriaPreferential : Altova.Xml.TypeBase
	{
		public CriteriaPreferential(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }


public static Altova.Xml.Meta.SimpleType StaticInfo
{
    get
    {
        return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_CriteriaPreferential]);
    }
}



    	private void instantiateMembers()
    	{
    	}



		/// <summary>
		/// Letter order matches ordinal order here, from eA = 0 through eG = 6.
		/// </summary>
		public enum EnumValues { eA = 0, eB = 1, eC = 2, eD = 3, eE = 4, eF = 5, eG = 6, Invalid = -1 };



	}
}
