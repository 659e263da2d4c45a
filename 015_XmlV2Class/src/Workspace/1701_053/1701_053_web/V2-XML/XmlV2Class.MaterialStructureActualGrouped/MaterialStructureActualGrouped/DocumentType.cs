/*
 * Wraps an XML node as a simple type with sixteen enumerated document codes, its descriptor
 * fetched from the shared binder by a type-index constant.
 */
using Altova.Xml;


namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class DocumentType : Altova.Xml.TypeBase
	{
		public DocumentType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }


public static Altova.Xml.Meta.SimpleType StaticInfo
{
    get
    {
        return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_DocumentType]);
    }
}



    	private void instantiateMembers()
    	{
    	}



		/// <summary>
		/// Ordinals follow declaration order from 0 to 15, not alphabetical order, so eGALDARIO is
		/// 11 and eSER is 15.
		/// </summary>
		public enum EnumValues { ePQU = 0, eLPO = 1, ePOR = 2, ePRE = 3, eMMI = 4, ePIN = 5, eTDO = 6, eCRE = 7, eYRE = 8, eWRE = 9, eLBI = 10, eGALDARIO = 11, eCOR = 12, eSOR = 13, eSEI = 14, eSER = 15, Invalid = -1 };



	}
}
