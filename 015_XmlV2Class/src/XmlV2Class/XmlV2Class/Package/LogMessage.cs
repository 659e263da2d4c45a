using System;
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.Package
{
	///<summary>Definition of a generic type: LogMessage (LogMessage)</summary>
	public class LogMessage : Altova.Xml.TypeBase
	{
		public new static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get
			{
    			return new Altova.Xml.Meta.SimpleType(Package_TypeInfo.binder.Types[Package_TypeInfo._altova_ti_altova_LogMessage]);
			}
		}
	    public LogMessage(System.Xml.XmlNode init) : base (init) 
		{
			instantiateMembers();
		}

	    private void instantiateMembers() 
		{
		}


	    // Enum value

		public enum EnumValues
		{
			eERROR, // "ERROR"
			eOK, // "OK"
			eUSER_PASSWORD_NOT_AUTHORIZED, // "USER_PASSWORD_NOT_AUTHORIZED"
			eXML_NOT_VALID, // "XML_NOT_VALID"

			Invalid = -1 // invalid enumeration value => no IsValid___ property exists!
		};


	}

}
