/*
 * Wraps an XML node of a simple type for a log status and lists its allowed values as an enum. It
 * has no attribute accessors, so instantiateMembers is empty.
 */
namespace XmlV2Class.Transport_Document_Container
{
	/// <summary>
	/// Basic Positive Negative Log Message
	/// </summary>
	public class LogMessage : Altova.Xml.TypeBase
	{
		public static new Altova.Xml.Meta.SimpleType StaticInfo
		{
			get { return new Altova.Xml.Meta.SimpleType(Transport_Document_Container_TypeInfo.binder.Types[Transport_Document_Container_TypeInfo._altova_ti_altova_LogMessage]); }
		}

		public LogMessage(System.Xml.XmlNode init) : base(init){ instantiateMembers(); }
		private void instantiateMembers()
		{
		}

		public enum EnumValues {
			eERROR = 0,
			eOK = 1,
			eUSER_PASSWORD_NOT_AUTHORIZED = 2,
			eXML_NOT_VALID = 3,
			/// <summary>
			/// Invalid sits at -1, apart from the named values 0 to 3.
			/// </summary>
			Invalid = -1,
		}

	}
}
