/*
 * Wraps an XML node holding an order classification value, linked to its schema entry.
 */
using Altova.Xml; using Altova.Types;

namespace XmlV2Class
{
	namespace Inbox
	{
		public class OrderClassification : TypeBase
		{
			/// <summary>
			/// eM is 0 here, while ItemType's eM is 1. The two enums are separate types, and their
			/// members don't convert into each other.
			/// </summary>
			public enum EnumValues { eM, eS, Invalid = -1 };

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Inbox_TypeInfo.binder.Types[Inbox_TypeInfo._altova_ti_altova_OrderClassification]); }
			}

			#region Constructors

			public OrderClassification(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#endregion

			private void instantiateMembers() {
			}

		}
	}
}
