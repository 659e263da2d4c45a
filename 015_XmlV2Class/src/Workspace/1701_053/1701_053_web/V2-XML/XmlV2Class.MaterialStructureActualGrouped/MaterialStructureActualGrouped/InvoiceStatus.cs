/*
 * Wraps an XML node as a simple type with three enumerated status values and a descriptor from the
 * shared binder.
 */
using Altova.Xml;


namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class InvoiceStatus : Altova.Xml.TypeBase
	{
		/// <summary>
		/// Passes the node to TypeBase before running the empty instantiateMembers hook.
		/// </summary>
		public InvoiceStatus(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }


public static Altova.Xml.Meta.SimpleType StaticInfo
{
    get
    {
        return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_InvoiceStatus]);
    }
}



    	private void instantiateMembers()
    	{
    	}



		public enum EnumValues { eACTIVE = 0, eCLOSED = 1, eCANCELED = 2, Invalid = -1 };



	}
}
