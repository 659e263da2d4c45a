/*
 * Wraps an XML node as a simple type with two enumerated values, plus a descriptor from the shared
 * binder.
 */
using Altova.Xml;


namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class CostMethod : Altova.Xml.TypeBase
	{
		public CostMethod(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }


public static Altova.Xml.Meta.SimpleType StaticInfo
{
    get
    {
        return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_CostMethod]);
    }
}



    	private void instantiateMembers()
    	{
    	}



		/// <summary>
		/// Only 0 and 1 are valid ordinals; Invalid is -1.
		/// </summary>
		public enum EnumValues { eNC = 0, eNO = 1, Invalid = -1 };



	}
}
