/*
 * Wraps an XML node as a simple type with three enumerated authorization states and a descriptor
 * from the shared binder.
 */
using Altova.Xml;


namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class InvoiceAuthorizationStatus : Altova.Xml.TypeBase
	{
		public InvoiceAuthorizationStatus(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }


public static Altova.Xml.Meta.SimpleType StaticInfo
{
    get
    {
        // Each read constructs a new SimpleType around the binder entry at this class's type
        // index.
        return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_InvoiceAuthorizationStatus]);
    }
}



    	private void instantiateMembers()
    	{
    	}



		public enum EnumValues { eAUTHORIZED = 0, eREJECTED = 1, ePENDING = 2, Invalid = -1 };



	}
}
