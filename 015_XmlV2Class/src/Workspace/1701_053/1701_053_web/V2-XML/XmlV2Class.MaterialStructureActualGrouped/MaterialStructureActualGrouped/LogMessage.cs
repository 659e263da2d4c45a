/*
 * Wraps an XML node as a simple type with four enumerated result codes and a descriptor from the
 * shared binder.
 */
using Altova.Xml;


namespace XmlV2Class.MaterialStructureActualGrouped
{
	public class LogMessage : Altova.Xml.TypeBase
	{
		public LogMessage (System.Xml.XmlNode init) : base (init) { instantiateMembers (); }


public static Altova.Xml.Meta.SimpleType StaticInfo
{
    get
    {
        return new Altova.Xml.Meta.SimpleType (MaterialStructureActualGrouped_TypeInfo.binder.Types [MaterialStructureActualGrouped_TypeInfo._altova_ti_altova_LogMessage]);
    }
}



    	private void instantiateMembers ()
    	{
    	}



		/// <summary>
		/// eOK is 1, not 0; eERROR holds ordinal 0.
		/// </summary>
		public enum EnumValues { eERROR = 0, eOK = 1, eUSER_PASSWORD_NOT_AUTHORIZED = 2, eXML_NOT_VALID = 3, Invalid = -1 };



	}
}
