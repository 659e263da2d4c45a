/*
 * Wraps an XML node whose value is a release order type, tied to its entry in the Inbox binder.
 */
using Altova.Xml; using Altova.Types;

namespace XmlV2Class
{
	namespace Inbox
	{
		public class ReleaseOrderType : TypeBase
		{
			/// <summary>
			/// ePurchase_Release is 0, eSales_Release is 1 and eReshipment_Release is 2. Invalid is
			/// -1.
			/// </summary>
			public enum EnumValues { ePurchase_Release, eSales_Release, eReshipment_Release, Invalid = -1 };

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Inbox_TypeInfo.binder.Types[Inbox_TypeInfo._altova_ti_altova_ReleaseOrderType]); }
			}

			#region Constructors

			public ReleaseOrderType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#endregion

			private void instantiateMembers() {
			}

		}
	}
}
