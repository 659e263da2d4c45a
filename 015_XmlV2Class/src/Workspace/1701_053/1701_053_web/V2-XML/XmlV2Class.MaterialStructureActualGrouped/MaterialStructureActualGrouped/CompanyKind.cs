/*
 * Wraps an XML node as a simple type limited to four enumerated values, with its descriptor drawn
 * from the shared binder.
 */
using Altova.Xml;


namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class CompanyKind : Altova.Xml.TypeBase
	{
		public CompanyKind(System.Xml.XmlNode init) : base(init) { instantiateMembers(); }


public static Altova.Xml.Meta.SimpleType StaticInfo
{
    get
    {
        return new Altova.Xml.Meta.SimpleType(MaterialStructureActualGrouped_TypeInfo.binder.Types[MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_CompanyKind]);
    }
}



    	/// <summary>
    	/// The body is empty, so the constructor sets up no child members for this simple type.
    	/// </summary>
    	private void instantiateMembers()
    	{
    	}



		public enum EnumValues { ePRODUCER = 0, eSERVICES = 1, eTRADER = 2, eTRADER_PRODUCER = 3, Invalid = -1 };



	}
}
