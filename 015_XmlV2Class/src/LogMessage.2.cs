/*
 * Wraps an XML node whose value is one of the log message codes, with schema information taken
 * from the Inbox binder.
 */
using Altova.Xml; using Altova.Types;

namespace XmlV2Class
{
	namespace Inbox
	{
		public class LogMessage : TypeBase
		{
			/// <summary>
			/// eERROR is 0, eOK is 1, eUSER_PASSWORD_NOT_AUTHORIZED is 2 and eXML_NOT_VALID is 3.
			/// Invalid is -1.
			/// </summary>
			public enum EnumValues { eERROR, eOK, eUSER_PASSWORD_NOT_AUTHORIZED, eXML_NOT_VALID, Invalid = -1 };

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Inbox_TypeInfo.binder.Types[Inbox_TypeInfo._altova_ti_altova_LogMessage]); }
			}

			#region Constructors

			public LogMessage(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#endregion

			private void instantiateMembers() {
			}

		}
	}
}
