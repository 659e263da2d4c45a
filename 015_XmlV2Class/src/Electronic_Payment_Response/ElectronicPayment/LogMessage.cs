/*
 * Wraps a node for a simple value that has no members of its own.
 */
using System.Xml;
using Altova.Xml;
using Altova.Types;

namespace XmlV2Class.ElectronicPayment
{
	public class LogMessage : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo { get { return new Altova.Xml.Meta.SimpleType(ElectronicPayment_TypeInfo.binder.Types[ElectronicPayment_TypeInfo._altova_ti_altova_LogMessage]); } }

		
		public LogMessage(System.Xml.XmlNode init) : base(init)
		{
			instantiateMembers();
		}
		void instantiateMembers()
		{
		}
		/// <summary>
		/// Four positions: eERROR is 0, eOK is 1, eUSER_PASSWORD_NOT_AUTHORIZED is 2 and
		/// eXML_NOT_VALID is 3; Invalid is -1.
		/// </summary>
		public enum EnumValues { eERROR = 0, eOK = 1, eUSER_PASSWORD_NOT_AUTHORIZED = 2, eXML_NOT_VALID = 3, Invalid = -1 }
	}
}
