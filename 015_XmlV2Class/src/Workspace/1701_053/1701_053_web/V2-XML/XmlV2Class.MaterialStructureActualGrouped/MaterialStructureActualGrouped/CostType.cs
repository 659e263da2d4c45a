/*
 * Wraps an XML node as a simple type with two enumerated cost values, plus a descriptor from the
 * shared binder.
 */
using Altova.Xml;


namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class CostType : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Hands the node to TypeBase first, then runs the empty instantiateMembers hook.
		/// </summary>
		public CostType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }


public static Altova.Xml.Meta.SimpleType StaticInfo
{
    get
    {
        return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_CostType]);
    }
}



    	private void instantiateMembers()
    	{
    	}



		public enum EnumValues { ePER = 0, eFLAT = 1, Invalid = -1 };



	}
}
