/*
 * Wraps an XML node as a simple type whose value is one of thirteen enumerated codes, with its
 * descriptor looked up in the shared binder.
 */
using Altova.Xml;


namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class Agreement : Altova.Xml.TypeBase
	{
		public Agreement(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }


public static Altova.Xml.Meta.SimpleType StaticInfo
{
    get
    {
        // Each get builds a new SimpleType, so two reads return distinct objects.
        return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_Agreement]);
    }
}



    	private void instantiateMembers()
    	{
    	}



		public enum EnumValues { eG3 = 0, eTLCUEM = 1, eTLCAN = 2, eM_CR = 3, eM_B = 4, eM_CH = 5, eTN = 6, eM_U = 7, eM_I = 8, eM_N = 9, eAAE = 10, eAELC = 11, eNONE = 12, Invalid = -1 };



	}
}
