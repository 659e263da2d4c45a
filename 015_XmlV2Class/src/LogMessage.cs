/*
 * Wraps an XML node holding a LogMessage code. StaticInfo returns a new SimpleType over this
 * type's entry in Service_TypeInfo.binder.Types.
 */
using System.Xml;
using Altova.Types;
using Altova.Xml;



namespace XmlV2Class.Service
{
	///<summary>Info for type LogMessage.</summary>
	public class LogMessage : Altova.Xml.TypeBase
	{
		public static Altova.Xml.Meta.SimpleType StaticInfo
		{
			get {return new Altova.Xml.Meta.SimpleType(Service_TypeInfo.binder.Types[Service_TypeInfo._altova_ti_altova_LogMessage]);}
		}
		
		/// <summary>
		/// eERROR is 0 and eXML_NOT_VALID is 3; Invalid is -1.
		/// </summary>
		public enum EnumValues
		{
			eERROR,
			eOK,
			eUSER_PASSWORD_NOT_AUTHORIZED,
			eXML_NOT_VALID,
			Invalid = -1,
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
