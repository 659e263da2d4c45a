/*
 * Wraps an XML node as a simple type with twenty enumerated charge codes and reads its descriptor
 * from the shared binder by type index.
 */
using Altova.Xml;


namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class ChargeType : Altova.Xml.TypeBase
	{
		public ChargeType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }


public static Altova.Xml.Meta.SimpleType StaticInfo
{
    get
    {
        return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_ChargeType]);
    }
}



    	private void instantiateMembers()
    	{
    	}



		/// <summary>
		/// Members are numbered by declaration order from 0 to 19, so inserting a code shifts every
		/// later value; Invalid stays at -1.
		/// </summary>
		public enum EnumValues { eAIR = 0, eBLK = 1, eBBK = 2, eLSE2 = 3, eULD = 4, eLQD = 5, eMAI = 6, eOBC = 7, eUNA = 8, eOTH = 9, eCHA = 10, eFTL = 11, eLTL = 12, eFER = 13, eCON = 14, eCOM = 15, eFCL = 16, eLCL = 17, eCLR = 18, eFCR = 19, Invalid = -1 };



	}
}
