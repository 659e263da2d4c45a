/*
 * Wraps an XML node holding a log status value and exposes its schema metadata and allowed values.
 */
namespace XmlV2Class.Prepedimento {
	using Altova.Types;
	using Altova.Xml;
	using System.Xml;
	using System.Xml.Schema;
	using Altova;

	public class LogMessage : Altova.Xml.TypeBase {
		public static Altova.Xml.Meta.SimpleType StaticInfo {
			get {
				// Each access builds a new wrapper around this type's entry in the shared binder's
				// type table.
				return (new Altova.Xml.Meta.SimpleType(Prepedimento_TypeInfo.binder.@Types[Prepedimento_TypeInfo._altova_ti_altova_LogMessage]));
			}
		}
		// Constructor
		// Create an object from an existing XmlNode
		public LogMessage(System.Xml.XmlNode init) : base(init) {
			instantiateMembers();
		}

		private void instantiateMembers () {
		}

		public enum EnumValues {
			eERROR,	// "ERROR"
			eOK,	// "OK"
			eUSER_PASSWORD_NOT_AUTHORIZED,	// "USER_PASSWORD_NOT_AUTHORIZED"
			eXML_NOT_VALID,	// "XML_NOT_VALID"
			/// <summary>
			/// At -1 it stays apart from the listed values, which count up from zero.
			/// </summary>
			Invalid = -1
		}
	}
}
