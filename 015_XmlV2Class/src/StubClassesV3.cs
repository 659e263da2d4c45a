/*
 * Declares two simple types, LocationType and LogMessage, that wrap an XML node and list their
 * allowed codes as enumerations, with StaticInfo fetching SimpleType metadata rather than
 * ComplexType from WMS_Reception_TypeInfo.binder.
 */
namespace XmlV2Class.WMS_Reception
{
    public class LocationType : Altova.Xml.TypeBase {
    	public enum EnumValues
    	{
    		eFOR = 0,
    		eCOM = 1,
    		eWDC = 2,
    		eCBW = 3,
    		eMIX = 4,
    		eTCL = 5,
    		eCLI = 6,
    		eSUP = 7,
    		eCUS = 8,
    		/// <summary>
    		/// Invalid sits at -1, outside the run of codes numbered from 0 to 8.
    		/// </summary>
    		Invalid = -1,
    	}

    	public static new Altova.Xml.Meta.SimpleType StaticInfo
    	{
    		get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_LocationType]); }
    	}

    	public LocationType(System.Xml.XmlNode init) : base(init)
    	{
    		instantiateMembers();
    	}

    	/// <summary>
    	/// Binds nothing, since unlike LocationPort this type declares no attribute accessors.
    	/// </summary>
    	private void instantiateMembers()
    	{
    	}
    }

    public class LogMessage : Altova.Xml.TypeBase {
    	public enum EnumValues
    	{
    		eERROR = 0,
    		eOK = 1,
    		eUSER_PASSWORD_NOT_AUTHORIZED = 2,
    		eXML_NOT_VALID = 3,
    		/// <summary>
    		/// As in LocationType, Invalid is -1, outside the codes numbered 0 to 3.
    		/// </summary>
    		Invalid = -1,
    	}

    	public static new Altova.Xml.Meta.SimpleType StaticInfo
    	{
    		get { return new Altova.Xml.Meta.SimpleType(WMS_Reception_TypeInfo.binder.Types[WMS_Reception_TypeInfo._altova_ti_altova_LogMessage]); }
    	}

    	public LogMessage(System.Xml.XmlNode init) : base(init)
    	{
    		instantiateMembers();
    	}

    	private void instantiateMembers()
    	{
    	}
    }
}
