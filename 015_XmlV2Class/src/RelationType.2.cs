/*
 * Wraps an XML node holding a relation type value and exposes its schema type through StaticInfo.
 */
using Altova.Xml; using Altova.Types;

namespace XmlV2Class
{
	namespace Inbox
	{
		public class RelationType : TypeBase
		{
			/// <summary>
			/// eCLIENT is 0 and eSUPPLIER is 1. Invalid is -1.
			/// </summary>
			public enum EnumValues { eCLIENT, eSUPPLIER, Invalid = -1 };

			public static Altova.Xml.Meta.SimpleType StaticInfo
			{
				get { return new Altova.Xml.Meta.SimpleType(Inbox_TypeInfo.binder.Types[Inbox_TypeInfo._altova_ti_altova_RelationType]); }
			}

			#region Constructors

			public RelationType(System.Xml.XmlNode init) : base(init)
			{
				instantiateMembers();
			}
			#endregion

			private void instantiateMembers() {
			}

		}
	}
}
