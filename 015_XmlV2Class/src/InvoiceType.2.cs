/*
 * Wraps an XML node holding an invoice type value and links it to the matching type in
 * Inbox_TypeInfo.
 */
using Altova.Xml; using Altova.Types;

namespace XmlV2Class
{
	namespace Inbox
	{
		public class InvoiceType : TypeBase
		{
			/// <summary>
			/// Eight values are numbered 0 to 7, from eINVOICE to eREWORK. Invalid sits outside
			/// that range at -1.
			/// </summary>
			public enum EnumValues { eINVOICE, eSCM_INVOICE, eDEBIT_MEMO, eCREDIT_MEMO, ePROFORMA, ePARTIAL_DELIVERY, eVIRTUAL_TRANSFERENCE, eREWORK, Invalid = -1 };

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Inbox_TypeInfo.binder.Types[Inbox_TypeInfo._altova_ti_altova_InvoiceType]); }
			}

			#region Constructors

			public InvoiceType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#endregion

			private void instantiateMembers() {
			}

		}
	}
}
