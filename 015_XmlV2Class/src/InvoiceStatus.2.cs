/*
 * Typed wrapper for an XML node with an invoice status value, tied to its schema entry.
 */
using Altova.Xml; using Altova.Types;

namespace XmlV2Class
{
	namespace Inbox
	{
		public class InvoiceStatus : TypeBase
		{
			public enum EnumValues { eACTIVE, eCLOSED, eCANCELED, Invalid = -1 };

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Inbox_TypeInfo.binder.Types[Inbox_TypeInfo._altova_ti_altova_InvoiceStatus]); }
			}

			#region Constructors

			/// <summary>
			/// The base constructor stores the node before this body runs, so instantiateMembers
			/// already sees it.
			/// </summary>
			public InvoiceStatus(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#endregion

			private void instantiateMembers() {
			}

		}
	}
}
