/*
 * Wraps an XML node whose value is a notification type, and exposes the schema type for it.
 */
using Altova.Xml; using Altova.Types;

namespace XmlV2Class
{
	namespace Inbox
	{
		public class NotificationType : TypeBase
		{
			/// <summary>
			/// eException is 0, eTransaction is 1, eInvitation is 2 and eMessage is 3. Invalid is
			/// -1.
			/// </summary>
			public enum EnumValues { eException, eTransaction, eInvitation, eMessage, Invalid = -1 };

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Inbox_TypeInfo.binder.Types[Inbox_TypeInfo._altova_ti_altova_NotificationType]); }
			}

			#region Constructors

			public NotificationType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#endregion

			private void instantiateMembers() {
			}

		}
	}
}
