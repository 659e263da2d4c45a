/*
 * Wraps an XML node as a simple type with eight enumerated invoice kinds and a descriptor from the
 * shared binder.
 */
using Altova.Xml;


namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class InvoiceType : Altova.Xml.TypeBase
	{
		public InvoiceType(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }


public static Altova.Xml.Meta.SimpleType StaticInfo
{
    get
    {
        return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_InvoiceType]);
    }
}



    	private void instantiateMembers()
    	{
    	}



		/// <summary>
		/// Ordinals follow declaration order, from eINVOICE = 0 to eREWORK = 7.
		/// </summary>
		public enum EnumValues { eINVOICE = 0, eSCM_INVOICE = 1, eDEBIT_MEMO = 2, eCREDIT_MEMO = 3, ePROFORMA = 4, ePARTIAL_DELIVERY = 5, eVIRTUAL_TRANSFERENCE = 6, eREWORK = 7, Invalid = -1 };



	}
}
